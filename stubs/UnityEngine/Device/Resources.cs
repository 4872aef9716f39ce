// Stand-in for Unity's Resources and TextAsset: assets the host registers under a path, and the finder of every object, inactive ones too.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly string m_Text;

		public TextAsset(string text)
		{
			m_Text = text ?? "";
		}

		public string text
		{
			get { return m_Text; }
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, List<Object>> s_Assets = new Dictionary<string, List<Object>>();

		// Host only: puts an asset under a path of the Resources folders, as the build would hold it (path without extension).
		public static void Register(string path, Object asset)
		{
			if (!s_Assets.TryGetValue(path, out List<Object> list))
				s_Assets[path] = list = new List<Object>();
			list.Add(asset);
		}

		internal static void Reset()
		{
			s_Assets.Clear();
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null || !s_Assets.TryGetValue(path, out List<Object> list))
				return null;
			return list.FirstOrDefault(a => a && systemTypeInstance.IsInstanceOfType(a));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			return Runtime.AllObjects(type, true).ToArray();
		}
	}
}
