// Stand-in for Unity's Android Java bridge: a device without such Java classes, where every call gives null or the default unless the host said otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// The static fields and methods, each with its arguments, that the host said give a Java object.
		static readonly HashSet<string> s_Answered = new HashSet<string>();

		public AndroidJavaObject(string className, params object[] args)
		{
		}

		internal AndroidJavaObject()
		{
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return Result<ReturnType>(methodName, args);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return Result<FieldType>(fieldName, new object[0]);
		}

		// Host only: from now on the device gives a Java object for this static field, or this method
		// called with these arguments (an app installed, an activity there), on any class or object.
		public static void Answer(string member, params object[] args)
		{
			s_Answered.Add(Key(member, args));
		}

		internal static void Reset()
		{
			s_Answered.Clear();
		}

		static T Result<T>(string member, object[] args)
		{
			if (typeof(T) == typeof(AndroidJavaObject) && s_Answered.Contains(Key(member, args)))
				return (T)(object)new AndroidJavaObject();
			return default(T);
		}

		static string Key(string member, object[] args)
		{
			return member + "(" + string.Join(",", args) + ")";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}
	}
}
