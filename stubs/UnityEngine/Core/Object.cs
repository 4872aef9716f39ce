// Stand-in for Unity's Object: names, destruction at the end of the frame, Instantiate and the object finders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}

	public class Object
	{
		static int s_NextId = 1;
		readonly int m_Id = s_NextId++;
		internal bool m_Destroyed;
		string m_Name = "";

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			return m_Id;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : (other == null && m_Destroyed);
		}

		public override int GetHashCode()
		{
			return m_Id;
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn)
				return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		// Destruction happens at the end of the frame, after a delay of t seconds (scaled time).
		public static void Destroy(Object obj, float t = 0f)
		{
			if (IsNull(obj))
				return;
			Runtime.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false)
		{
			if (IsNull(obj))
				return;
			// allowDestroyingAssets is ignored, so an asset is destroyed like any other object
			// here. Unity refuses to destroy an asset unless this argument is true.
			Runtime.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Runtime.AllObjects(type, false).ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, position, rotation);
		}

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
			if (sourceGo == null)
			{
				// An object that is neither a GameObject, a Component nor an ICloneableAsset is
				// not copied here. The original itself is renamed and returned, where Unity makes
				// a new instance.
				Object copy = original is ICloneableAsset asset ? asset.CloneAsset() : original;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = sourceGo.CloneHierarchy(map);
			clone.name = sourceGo.name + "(Clone)";
			foreach (var pair in map.ToList())
			{
				if (pair.Key is Component src && !(src is Transform))
					CopyFields(src, pair.Value, map);
			}
			Transform t = clone.transform;
			if (position.HasValue)
				t.position = position.Value;
			if (rotation.HasValue)
				t.rotation = rotation.Value;
			clone.WakeHierarchy();
			return original is GameObject ? clone : (Object)map[original];
		}

		// Copies a component's fields as Unity's serialisation would: references to objects inside the
		// copied hierarchy point at the copies, arrays, lists and plain serialisable classes are copied.
		internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(f, t))
						continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		// The game's fields are copied when Unity would serialise them (public or [SerializeField]);
		// the stand-in's own components copy all but their [NonSerialized] bookkeeping.
		static bool IsSerialized(FieldInfo f, Type t)
		{
			if (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType))
				return false;
			if (t.Assembly == typeof(Object).Assembly)
				return true;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
				return false;
			Type ft = f.FieldType;
			return !(ft.IsGenericType && ft.GetGenericTypeDefinition() != typeof(List<>));
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Delegate)
				return value;
			if (map.TryGetValue(value, out object mapped))
				return mapped;
			if (value is Object)
				return value;
			Type type = value.GetType();
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					list.Add(CopyValue(item, map));
				return list;
			}
			if (type.IsValueType)
			{
				if (type.Namespace == "UnityEngine" || type.IsDefined(typeof(SerializableAttribute), false) == false)
					return value;
				object boxed = Activator.CreateInstance(type);
				CopyFields(value, boxed, map);
				return boxed;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
			{
				object copy = Activator.CreateInstance(type);
				map[value] = copy;
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}

	// An asset that Instantiate copies by value (a Material, a Mesh).
	internal interface ICloneableAsset
	{
		Object CloneAsset();
	}
}
