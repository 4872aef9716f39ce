// Stand-in for Unity's Material and Shader: named properties held per material, global shader values and keywords held statically; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
		static readonly Dictionary<string, object> s_Globals = new Dictionary<string, object>();
		static readonly HashSet<string> s_Keywords = new HashSet<string>();

		Shader()
		{
		}

		public bool isSupported
		{
			get { return true; }
		}

		// Every shader exists on this device: Find gives the one object of that name.
		public static Shader Find(string name)
		{
			if (!s_Shaders.TryGetValue(name, out Shader shader))
				s_Shaders[name] = shader = new Shader { name = name };
			return shader;
		}

		public static void SetGlobalFloat(string name, float value)
		{
			s_Globals[name] = value;
		}

		public static void SetGlobalColor(string name, Color value)
		{
			s_Globals[name] = value;
		}

		public static void SetGlobalVector(string name, Vector4 value)
		{
			s_Globals[name] = value;
		}

		public static void SetGlobalTexture(string name, Texture value)
		{
			s_Globals[name] = value;
		}

		// Unity's getters of the global values; only the host reads them back.
		public static Vector4 GetGlobalVector(string name)
		{
			return s_Globals.TryGetValue(name, out object v) && v is Vector4 vec ? vec : new Vector4(0f, 0f, 0f, 0f);
		}

		public static float GetGlobalFloat(string name)
		{
			return s_Globals.TryGetValue(name, out object v) && v is float f ? f : 0f;
		}

		internal static void Reset()
		{
			s_Globals.Clear();
			s_Keywords.Clear();
		}

		public static void EnableKeyword(string keyword)
		{
			s_Keywords.Add(keyword);
		}

		public static void DisableKeyword(string keyword)
		{
			s_Keywords.Remove(keyword);
		}

		public static bool IsKeywordEnabled(string keyword)
		{
			return s_Keywords.Contains(keyword);
		}
	}

	public class Material : Object, ICloneableAsset
	{
		readonly Dictionary<string, object> m_Properties;

		public Material(Shader shader)
		{
			this.shader = shader;
			m_Properties = new Dictionary<string, object>();
		}

		// A copy with the source's shader and properties.
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_Properties = new Dictionary<string, object>(source.m_Properties);
		}

		public Shader shader { get; set; }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return Get<Texture>("_MainTex", null); }
			set { SetTexture("_MainTex", value); }
		}

		// A property exists once it has a value on this material.
		public bool HasProperty(string name)
		{
			return m_Properties.ContainsKey(name);
		}

		public void SetFloat(string name, float value)
		{
			m_Properties[name] = value;
		}

		public float GetFloat(string name)
		{
			return Get(name, 0f);
		}

		public void SetInt(string name, int value)
		{
			m_Properties[name] = (float)value;
		}

		public void SetColor(string name, Color value)
		{
			m_Properties[name] = value;
		}

		public Color GetColor(string name)
		{
			object v = Get<object>(name, null);
			return v is Vector4 vec ? new Color(vec.x, vec.y, vec.z, vec.w) : v is Color c ? c : new Color(0f, 0f, 0f, 0f);
		}

		public void SetVector(string name, Vector4 value)
		{
			m_Properties[name] = value;
		}

		public Vector4 GetVector(string name)
		{
			object v = Get<object>(name, null);
			return v is Color c ? (Vector4)c : v is Vector4 vec ? vec : new Vector4(0f, 0f, 0f, 0f);
		}

		public void SetTexture(string name, Texture value)
		{
			m_Properties[name] = value;
		}

		// Held as Unity holds it: the x and y of the texture's "_ST" vector (scale, then offset).
		public void SetTextureScale(string name, Vector2 value)
		{
			Vector4 st = Get(name + "_ST", new Vector4(1f, 1f, 0f, 0f));
			m_Properties[name + "_ST"] = new Vector4(value.x, value.y, st.z, st.w);
		}

		public void SetMatrix(string name, Matrix4x4 value)
		{
			m_Properties[name] = value;
		}

		// Unity's getter; only the host reads a matrix back.
		public Matrix4x4 GetMatrix(string name)
		{
			return Get(name, Matrix4x4.identity);
		}

		// Shader tags are not known here: the default value is returned.
		public string GetTag(string tag, bool searchFallbacks, string defaultValue)
		{
			return defaultValue;
		}

		T Get<T>(string name, T fallback)
		{
			return m_Properties.TryGetValue(name, out object v) && v is T t ? t : fallback;
		}

		Object ICloneableAsset.CloneAsset()
		{
			return new Material(this);
		}
	}
}
