// Stand-in host controls: what Unity's player does for a scene file (play/ and tests call these; the game never does).
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static void RegisterScene(int buildIndex, string name, Action build)
		{
			SceneManager.s_Scenes[buildIndex] = (name, build);
		}

		// Builds objects as a scene file holds them: they wake together when the builder is done.
		public static void Build(Action builder)
		{
			Runtime.Build(builder);
		}

		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count && !Application.isQuitting; i++)
				Runtime.Frame();
		}

		// Runs frames until the game quits or maxFrames have passed; returns the frames run.
		public static int Run(int maxFrames)
		{
			int n = 0;
			while (n < maxFrames && !Application.isQuitting)
			{
				Runtime.Frame();
				n++;
			}
			return n;
		}

		// Destroys every object and sets the engine's state back to a fresh start.
		public static void Reset()
		{
			Runtime.Reset();
			SceneManager.Reset();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Application.Reset();
			GUI.Reset();
			EventSystems.EventSystem.Reset();
			Physics.Reset();
			DeviceState.Reset();
		}
	}
}
