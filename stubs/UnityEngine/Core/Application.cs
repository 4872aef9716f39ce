// Stand-in for Unity's Application: a plain device; Quit stops the host's loop and OpenURL is recorded and logged.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		Arabic = 1,
		English = 10
	}

	public static class Application
	{
		static string s_DataPath;

		public static bool isPlaying
		{
			get { return true; }
		}

		public static bool isMobilePlatform
		{
			get { return true; }
		}

		public static string productName { get; internal set; } = "Game";

		public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;

		public static int targetFrameRate { get; set; } = -1;

		public static bool isQuitting { get; private set; }

		// URLs that OpenURL was asked to open, in order; the device opens nothing.
		public static readonly List<string> OpenedUrls = new List<string>();

		public static string persistentDataPath
		{
			get { return s_DataPath ?? Path.Combine(Path.GetTempPath(), "unity-stand-in", productName); }
			set { s_DataPath = value; }
		}

		public static int loadedLevel
		{
			get { return SceneManager.GetActiveScene().buildIndex; }
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		public static void Quit()
		{
			isQuitting = true;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			OpenedUrls.Add(url);
			Debug.Log("Application.OpenURL: " + url);
		}

		internal static void Reset()
		{
			isQuitting = false;
			OpenedUrls.Clear();
		}
	}
}
