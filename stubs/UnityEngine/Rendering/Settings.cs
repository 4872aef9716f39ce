// Stand-in for Unity's QualitySettings, GL and Gizmos: values held plainly; nothing is drawn.
using System;

namespace UnityEngine
{
	public static class QualitySettings
	{
		static int s_Level;

		static QualitySettings()
		{
			Reset();
		}

		internal static void Reset()
		{
			s_Level = 3;
			shadowDistance = 150f;
		}

		public static string[] names
		{
			get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; }
		}

		public static float shadowDistance { get; set; }

		public static int GetQualityLevel()
		{
			return s_Level;
		}

		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
		{
			s_Level = Mathf.Clamp(index, 0, names.Length - 1);
		}
	}

	public static class GL
	{
		public static bool wireframe { get; set; }

		internal static void Reset()
		{
			wireframe = false;
		}
	}

	// Gizmos are drawn only in the editor: the values are held and the draws do nothing.
	public static class Gizmos
	{
		static Gizmos()
		{
			Reset();
		}

		internal static void Reset()
		{
			color = Color.white;
			matrix = Matrix4x4.identity;
		}

		public static Color color { get; set; }

		public static Matrix4x4 matrix { get; set; }

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}

		public static void DrawRay(Vector3 from, Vector3 direction)
		{
		}

		public static void DrawSphere(Vector3 center, float radius)
		{
		}

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}

		public static void DrawCube(Vector3 center, Vector3 size)
		{
		}
	}
}
