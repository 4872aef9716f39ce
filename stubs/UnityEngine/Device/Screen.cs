// Stand-in for Unity's Screen: a 1280x720 screen whose size the host may set.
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

		public static bool fullScreen { get; set; }

		// Host only: Unity's own call for the screen size; the game doesn't make it, the host does to set the device's size.
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}
}
