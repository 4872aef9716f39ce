// Stand-in for Unity's Android Java bridge: a device without such Java classes, where every call gives null or the default.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args)
		{
		}

		internal AndroidJavaObject()
		{
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return default(ReturnType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return default(FieldType);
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
