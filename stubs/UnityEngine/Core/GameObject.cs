// Stand-in for Unity's GameObject: components, activation, tags and layers, finding, messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public enum PrimitiveType
	{
		Cube = 3
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_DontDestroyOnLoad;
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			m_Components.Add(new Transform { m_GameObject = this });
			Runtime.Register(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components)
				AddComponent(t);
		}

		public Transform transform
		{
			get { return (Transform)m_Components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return m_Tag; }
			// Any string is taken as a tag here, unlike Unity, which throws a UnityException when
			// the tag is not defined in its Tag Manager.
			set { m_Tag = value; }
		}

		/// <summary>
		/// Any int is stored as the layer here, unlike Unity, which logs an error for a layer
		/// outside 0 to 31.
		/// </summary>
		public int layer { get; set; }

		public bool isStatic { get; set; }

		public bool activeSelf
		{
			get { return m_ActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					if (!t.gameObject.m_ActiveSelf)
						return false;
				}
				return !m_Destroyed;
			}
		}

		public void SetActive(bool value)
		{
			if (value == m_ActiveSelf)
				return;
			bool wasActive = activeInHierarchy;
			m_ActiveSelf = value;
			bool nowActive = activeInHierarchy;
			if (!wasActive && nowActive)
				WakeHierarchy();
			else if (wasActive && !nowActive)
				SleepHierarchy();
		}

		// Sends Awake and OnEnable to every component of the active part of this hierarchy that has not had them.
		internal void WakeHierarchy()
		{
			if (!activeInHierarchy)
				return;
			if (Runtime.Building)
			{
				Runtime.DeferWake(this);
				return;
			}
			foreach (GameObject go in HierarchyPreOrder().ToList())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_Components.ToList())
					c.OnActivated();
			}
		}

		void SleepHierarchy()
		{
			foreach (GameObject go in HierarchyPreOrder().ToList())
			{
				foreach (Component c in go.m_Components.ToList())
					c.OnDeactivated();
			}
		}

		internal IEnumerable<GameObject> HierarchyPreOrder()
		{
			yield return this;
			foreach (Transform child in transform.m_Children.ToList())
			{
				foreach (GameObject go in child.gameObject.HierarchyPreOrder())
					yield return go;
			}
		}

		internal GameObject CloneHierarchy(Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(name);
			copy.m_ActiveSelf = m_ActiveSelf;
			copy.m_Tag = m_Tag;
			copy.layer = layer;
			map[this] = copy;
			Transform t = transform, ct;
			if (t is RectTransform)
			{
				copy.m_Components[0] = new RectTransform { m_GameObject = copy };
			}
			ct = copy.transform;
			t.CopyLocalTo(ct);
			map[t] = ct;
			for (int i = 1; i < m_Components.Count; i++)
			{
				Component c = m_Components[i];
				if (c.m_Destroyed)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.m_GameObject = copy;
				copy.m_Components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in t.m_Children)
			{
				GameObject cg = child.gameObject.CloneHierarchy(map);
				cg.transform.SetParent(ct, false);
			}
			return copy;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform))
				return transform;
			if (componentType == typeof(RectTransform))
			{
				if (transform is RectTransform rt)
					return rt;
				RectTransform r = new RectTransform { m_GameObject = this };
				transform.MoveTo(r);
				m_Components[0] = r;
				return r;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (req.m_Type0 != null && GetComponent(req.m_Type0) == null)
					AddComponent(req.m_Type0);
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			if (activeInHierarchy)
			{
				if (Runtime.Building)
					Runtime.DeferWake(this);
				else
					c.OnActivated();
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && c.GetType().Name == type)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			return GetComponents(typeof(T)).Cast<T>().ToArray();
		}

		public Component[] GetComponents(Type type)
		{
			return m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			var list = new List<Component>();
			CollectInChildren(type, includeInactive, list);
			return list.ToArray();
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			list.AddRange(GetComponents(type));
			foreach (Transform child in transform.m_Children)
				child.gameObject.CollectInChildren(type, includeInactive, list);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy)
					continue;
				Component c = t.gameObject.GetComponent(typeof(T));
				if (c != null)
					return (T)(object)c;
			}
			return default(T);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (includeInactive || t.gameObject.activeInHierarchy)
					list.AddRange(t.gameObject.GetComponents<T>());
			}
			return list.ToArray();
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				string first = path.Split('/')[0];
				foreach (GameObject root in Runtime.Roots())
				{
					if (root.name == first && root.activeInHierarchy)
					{
						Transform found = path == first ? root.transform : root.transform.Find(path.Substring(first.Length + 1));
						if (found != null && found.gameObject.activeInHierarchy)
							return found.gameObject;
					}
				}
				return null;
			}
			return Runtime.AllGameObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that no object carries just gives an empty array here, unlike Unity, which
			// throws a UnityException when the tag is not defined.
			return Runtime.AllGameObjects().Where(go => go.m_Tag == tag && go.activeInHierarchy).ToArray();
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// The cube gets a new Mesh with only its name set, unlike Unity, which gives it the
			// built-in cube mesh.
			go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
			go.AddComponent<MeshRenderer>();
			go.AddComponent<BoxCollider>();
			return go;
		}

		// Messages go to every MonoBehaviour of the object that has a method of that name, public or private.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		internal bool Deliver(string methodName, object value)
		{
			bool any = false;
			foreach (Component c in m_Components.ToList())
			{
				if (c is MonoBehaviour mb && !mb.m_Destroyed)
					any |= mb.InvokeMessage(methodName, value, true);
			}
			return any;
		}
	}
}
