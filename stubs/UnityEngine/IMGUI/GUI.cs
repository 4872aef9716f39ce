// Stand-in for Unity's immediate-mode GUI: nothing is drawn; Button and HorizontalSlider answer a click the host placed.
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft = 0
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public TextAnchor alignment { get; set; }

		public int fontSize { get; set; }

		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	// Unity's legacy screen text component; it holds nothing the game reads.
	public sealed class GUIText : Behaviour
	{
	}

	// Rects and the placed point are in GUI coordinates: pixels, origin top-left, y down. A placed click is
	// seen by every OnGUI call of the next frame (one OnGUI pass), then cleared; overlapping controls all see it.
	public static class GUI
	{
		static Vector2? s_Click;

		public static Color color { get; set; } = Color.white;

		public static int depth { get; set; }

		public static void Label(Rect position, string text)
		{
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}

		public static void Box(Rect position, string text)
		{
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		// True when the placed click is inside position.
		public static bool Button(Rect position, string text)
		{
			return s_Click.HasValue && position.Contains(s_Click.Value);
		}

		// With the placed click inside position: the value at the click's x along the track, clamped to the
		// slider's range; otherwise value unchanged.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (!s_Click.HasValue || !position.Contains(s_Click.Value))
				return value;
			float v = Mathf.Lerp(leftValue, rightValue, Mathf.InverseLerp(position.xMin, position.xMax, s_Click.Value.x));
			return Mathf.Clamp(v, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
		}

		internal static void EndFrame()
		{
			s_Click = null;
		}

		internal static void Reset()
		{
			EndFrame();
			color = Color.white;
			depth = 0;
		}

		// Host only: a click at point (GUI coordinates) for the next OnGUI pass.
		public static void PlaceClick(Vector2 point)
		{
			s_Click = point;
		}
	}
}
