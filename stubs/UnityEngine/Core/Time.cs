// Stand-in for Unity's Time: advanced by the loop, 0.02 s a frame, not by the clock.
namespace UnityEngine
{
	public static class Time
	{
		internal const float FrameLength = 0.02f;
		static float s_DeltaTime, s_FixedAccum;
		static bool s_InFixed;

		/// <summary>
		/// Unity gives fixedTime when Time.time is read inside FixedUpdate, but this stub keeps the
		/// frame's time during fixed steps too; only deltaTime switches to fixedDeltaTime there.
		/// </summary>
		public static float time { get; private set; }

		public static float deltaTime
		{
			get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; }
		}

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float fixedTime { get; private set; }

		public static float timeScale { get; set; } = 1f;

		public static float unscaledDeltaTime { get; private set; }

		public static float unscaledTime { get; private set; }

		public static float realtimeSinceStartup { get; private set; }

		public static int frameCount { get; private set; }

		internal static void BeginFrame()
		{
			s_InFixed = false;
			frameCount++;
			unscaledDeltaTime = FrameLength;
			unscaledTime += FrameLength;
			realtimeSinceStartup += FrameLength;
			s_DeltaTime = FrameLength * timeScale;
			time += s_DeltaTime;
			s_FixedAccum += s_DeltaTime;
		}

		// True while another fixed step is due; Time.deltaTime reads fixedDeltaTime during it.
		internal static bool StepFixed()
		{
			if (s_FixedAccum + 1e-5f < fixedDeltaTime || fixedDeltaTime <= 0f)
			{
				s_InFixed = false;
				return false;
			}
			s_FixedAccum -= fixedDeltaTime;
			fixedTime += fixedDeltaTime;
			s_InFixed = true;
			return true;
		}

		internal static void Reset()
		{
			time = fixedTime = unscaledTime = realtimeSinceStartup = unscaledDeltaTime = 0f;
			s_DeltaTime = s_FixedAccum = 0f;
			s_InFixed = false;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
		}
	}
}
