// Stand-in for Unity's Input: the host sets keys, mouse, axes and touches for the next frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Space = 32,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		Alpha6 = 54,
		Alpha7 = 55,
		A = 97,
		C = 99,
		D = 100,
		E = 101,
		G = 103,
		H = 104,
		Q = 113,
		R = 114,
		S = 115,
		W = 119,
		X = 120,
		Y = 121,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		LeftShift = 304,
		LeftControl = 306,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}

	public enum TouchPhase
	{
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public struct Touch
	{
		public int fingerId { get; set; }

		public Vector2 position { get; set; }

		public Vector2 deltaPosition { get; set; }

		public TouchPhase phase { get; set; }

		public int tapCount { get; set; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_Next = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_Previous = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		static Touch[] s_Touches = new Touch[0];
		static Touch[] s_NextTouches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return s_Touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return s_Touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return s_Held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_Held.Contains(key) && !s_Previous.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !s_Held.Contains(key) && s_Previous.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return GetKeyDown(KeyFromName(name));
		}

		// Unity's key names: one letter or digit is its own key, longer names are the KeyCode's.
		internal static KeyCode KeyFromName(string name)
		{
			if (name != null && name.Length == 1 && char.IsLetterOrDigit(name[0]))
				return name[0] <= '9' ? KeyCode.Alpha1 + (name[0] - '1') : (KeyCode)char.ToLowerInvariant(name[0]);
			if (System.Enum.TryParse(name, true, out KeyCode key))
				return key;
			throw new System.ArgumentException("Input Key named: " + name + " is unknown");
		}

		public static bool GetMouseButton(int button)
		{
			return GetKey(KeyCode.Mouse0 + button);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return GetKeyDown(KeyCode.Mouse0 + button);
		}

		public static float GetAxis(string axisName)
		{
			// An axis that was never set gives 0 here, where Unity throws an ArgumentException for
			// an axis that is not set up. A set value comes back exactly as set, without the
			// smoothing Unity applies to key-driven axes.
			return s_Axes.TryGetValue(axisName, out float v) ? v : 0f;
		}

		internal static void BeginFrame()
		{
			s_Previous = s_Held;
			s_Held = new HashSet<KeyCode>(s_Next);
			s_Touches = s_NextTouches;
		}

		internal static void EndFrame()
		{
			// A touch that began or ended is seen for one frame; after it the finger rests or is gone.
			s_NextTouches = s_NextTouches.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				.Select(t => { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; return t; }).ToArray();
		}

		// Host only: the state of the next frames.
		public static void SetKey(KeyCode key, bool held)
		{
			if (held)
				s_Next.Add(key);
			else
				s_Next.Remove(key);
		}

		public static void SetMouseButton(int button, bool held)
		{
			SetKey(KeyCode.Mouse0 + button, held);
		}

		public static void SetMousePosition(Vector3 position)
		{
			mousePosition = position;
		}

		public static void SetAxis(string axisName, float value)
		{
			s_Axes[axisName] = value;
		}

		public static void SetTouches(params Touch[] touches)
		{
			s_NextTouches = touches;
		}

		internal static void Reset()
		{
			s_Next.Clear();
			s_Held = new HashSet<KeyCode>();
			s_Previous = new HashSet<KeyCode>();
			s_Axes.Clear();
			s_Touches = s_NextTouches = new Touch[0];
			mousePosition = Vector3.zero;
		}
	}
}
