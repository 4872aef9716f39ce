// Stand-in for Unity's Component, Behaviour and MonoBehaviour: the messages the loop sends, coroutines, Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized]
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject.transform; }
		}

		public override string name
		{
			get { return m_GameObject != null ? m_GameObject.name : base.name; }
			set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
		}

		public string tag
		{
			get { return m_GameObject.tag; }
			set { m_GameObject.tag = value; }
		}

		// Awake and OnEnable once the object is active; overridden by the behaviours.
		internal virtual void OnActivated()
		{
		}

		internal virtual void OnDeactivated()
		{
		}

		internal virtual void OnDestroyed()
		{
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return m_GameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return m_GameObject.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return m_GameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return m_GameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return m_GameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			return m_GameObject.GetComponentsInChildren(type, includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return m_GameObject.GetComponentInParent<T>();
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			return m_GameObject.GetComponentsInParent<T>(includeInactive);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			m_GameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				OnEnabledChanged();
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}

		internal virtual void OnEnabledChanged()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized]
		internal bool m_Awoken, m_Started, m_EnableSent;
		[NonSerialized]
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
		[NonSerialized]
		internal readonly List<Runtime.Invocation> m_Invokes = new List<Runtime.Invocation>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override void OnActivated()
		{
			if (!m_Awoken)
			{
				m_Awoken = true;
				Runtime.Track(this);
				InvokeMessage("Awake", null, false);
			}
			if (enabled && !m_EnableSent && !m_Destroyed && m_GameObject.activeInHierarchy)
			{
				m_EnableSent = true;
				InvokeMessage("OnEnable", null, false);
			}
		}

		internal override void OnDeactivated()
		{
			if (m_EnableSent)
			{
				m_EnableSent = false;
				InvokeMessage("OnDisable", null, false);
			}
			StopAllCoroutines();
		}

		internal override void OnEnabledChanged()
		{
			if (!m_Awoken || !m_GameObject.activeInHierarchy)
				return;
			if (enabled && !m_EnableSent)
			{
				m_EnableSent = true;
				InvokeMessage("OnEnable", null, false);
			}
			else if (!enabled && m_EnableSent)
			{
				m_EnableSent = false;
				InvokeMessage("OnDisable", null, false);
			}
		}

		internal override void OnDestroyed()
		{
			OnDeactivated();
			if (m_Awoken)
				InvokeMessage("OnDestroy", null, false);
			m_Invokes.Clear();
		}

		static readonly Dictionary<(Type, string), MethodInfo[]> s_Methods = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] FindMethods(Type type, string name)
		{
			if (!s_Methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
							&& !list.Any(o => o.GetParameters().Select(p => p.ParameterType).SequenceEqual(m.GetParameters().Select(p => p.ParameterType))))
							list.Add(m);
					}
				}
				s_Methods[(type, name)] = found = list.ToArray();
			}
			return found;
		}

		internal bool HasMessage(string name)
		{
			return FindMethods(GetType(), name).Length > 0;
		}

		// Calls a message method as Unity does: the one-parameter form with the value where it fits, else the
		// parameterless one. A returned IEnumerator (Start, OnTriggerEnter, ...) runs as a coroutine.
		internal bool InvokeMessage(string name, object value, bool withValue)
		{
			MethodInfo[] methods = FindMethods(GetType(), name);
			if (methods.Length == 0)
				return false;
			MethodInfo m = null;
			if (withValue || value != null)
				m = methods.FirstOrDefault(x => x.GetParameters().Length == 1 && (value == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
			if (m == null)
				m = methods.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null)
				m = methods[0];
			object[] args = m.GetParameters().Length == 1 ? new[] { value ?? DefaultOf(m.GetParameters()[0].ParameterType) } : null;
			object result;
			try
			{
				result = m.Invoke(m.IsStatic ? null : this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return true;
			}
			if (result is IEnumerator routine)
				StartCoroutine(routine);
			return true;
		}

		static object DefaultOf(Type t)
		{
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (!m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			m_Coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			// This stub stops the coroutine whichever behaviour started it, but in Unity a
			// coroutine stops only through the MonoBehaviour that started it.
			routine.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in m_Coroutines.ToList())
				c.Stop();
		}

		public void Invoke(string methodName, float time)
		{
			m_Invokes.Add(new Runtime.Invocation(methodName, Time.time + time, -1f));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			// This stub accepts any repeat rate, but Unity throws when the rate is not above
			// 0.00001.
			m_Invokes.Add(new Runtime.Invocation(methodName, Time.time + time, repeatRate));
		}

		public void CancelInvoke(string methodName)
		{
			m_Invokes.RemoveAll(i => i.MethodName == methodName);
		}
	}
}
