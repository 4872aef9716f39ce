// Stand-in for Unity's Screen: a 1280x720 screen.
using System;

namespace UnityEngine
{
	public static class Screen
	{
		static Screen()
		{
			Reset();
		}

		internal static void Reset()
		{
			width = 1280;
			height = 720;
			fullScreen = true;
		}

		public static int width { get; private set; }

		public static int height { get; private set; }

		/// <summary>
		/// The setter only stores the value.
		/// </summary>
		public static bool fullScreen { get; set; }
	}
}
