// Stand-in for Unity's lights, lens flares, projectors and RenderSettings: values held plainly; nothing is lit.
using System;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum AmbientMode
	{
		Skybox = 0,
		Trilight = 1,
		Flat = 3
	}

	// Nine RGB coefficients of the ambient probe, indexed [rgb, coefficient].
	public struct SphericalHarmonicsL2
	{
		float[] m_Coefficients;

		public float this[int rgb, int coefficient]
		{
			get { return m_Coefficients == null ? 0f : m_Coefficients[rgb * 9 + coefficient]; }
			set
			{
				if (m_Coefficients == null)
					m_Coefficients = new float[27];
				m_Coefficients[rgb * 9 + coefficient] = value;
			}
		}
	}
}

namespace UnityEngine
{
	public enum LightType
	{
		Directional = 1,
		Point = 2
	}

	public enum LightShadows
	{
		None = 0,
		Hard = 1,
		Soft = 2
	}

	public enum FogMode
	{
		ExponentialSquared = 3
	}

	public sealed class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;

		public Color color { get; set; } = Color.white;

		public float intensity { get; set; } = 1f;

		public LightShadows shadows { get; set; } = LightShadows.None;
	}

	public sealed class LensFlare : Behaviour
	{
		public float brightness { get; set; } = 1f;
	}

	public sealed class Projector : Behaviour
	{
		public Material material { get; set; }
	}

	public static class RenderSettings
	{
		static RenderSettings()
		{
			Reset();
		}

		// Unity's defaults for a new scene.
		internal static void Reset()
		{
			fog = false;
			fogMode = FogMode.ExponentialSquared;
			fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			fogDensity = 0.01f;
			ambientMode = AmbientMode.Skybox;
			ambientSkyColor = new Color(0.212f, 0.227f, 0.259f, 1f);
			ambientEquatorColor = new Color(0.114f, 0.125f, 0.133f, 1f);
			ambientGroundColor = new Color(0.047f, 0.043f, 0.035f, 1f);
			ambientIntensity = 1f;
			ambientProbe = new SphericalHarmonicsL2();
		}

		public static bool fog { get; set; }

		public static FogMode fogMode { get; set; }

		public static Color fogColor { get; set; }

		public static float fogDensity { get; set; }

		public static AmbientMode ambientMode { get; set; }

		public static Color ambientSkyColor { get; set; }

		public static Color ambientEquatorColor { get; set; }

		public static Color ambientGroundColor { get; set; }

		// The flat ambient colour is the sky colour, as in Unity.
		public static Color ambientLight
		{
			get { return ambientSkyColor; }
			set { ambientSkyColor = value; }
		}

		public static float ambientIntensity { get; set; }

		public static SphericalHarmonicsL2 ambientProbe { get; set; }
	}

	// Global illumination is not computed here: there is nothing to update.
	public static class DynamicGI
	{
		public static void UpdateEnvironment()
		{
		}
	}
}
