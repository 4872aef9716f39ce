// Stand-in for Unity's scene loading: the host registers a builder for each build index and name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal Scene(int index, string name)
		{
			buildIndex = index;
			this.name = name;
		}

		public int buildIndex { get; }

		public string name { get; }
	}

	public static class SceneManager
	{
		internal static readonly SortedDictionary<int, (string name, Action build)> s_Scenes = new SortedDictionary<int, (string, Action)>();
		static Scene s_Active = new Scene(-1, "");

		public static Scene GetActiveScene()
		{
			return s_Active;
		}

		// Inside a frame the load happens when the frame ends, as in Unity; from the host it happens at once.
		public static void LoadScene(int sceneBuildIndex)
		{
			if (!s_Scenes.ContainsKey(sceneBuildIndex))
			{
				Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			if (Runtime.InFrame)
				Runtime.PendingScene = sceneBuildIndex;
			else
				LoadNow(sceneBuildIndex);
		}

		/// <summary>
		/// An index with no registered builder gives an operation whose isDone never turns true,
		/// and nothing is logged, unlike Unity, which logs an error for a scene not in the build
		/// settings.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			var op = new AsyncOperation();
			if (s_Scenes.ContainsKey(sceneBuildIndex))
			{
				Runtime.PendingScene = sceneBuildIndex;
				Runtime.PendingSceneOperation = op;
			}
			return op;
		}

		internal static void LoadNow(int index)
		{
			Runtime.ClearScene();
			s_Active = new Scene(index, s_Scenes[index].name);
			Runtime.Build(s_Scenes[index].build);
			if (Runtime.PendingSceneOperation != null)
			{
				Runtime.PendingSceneOperation.isDone = true;
				Runtime.PendingSceneOperation = null;
			}
			foreach (Object o in Runtime.AllObjects(typeof(MonoBehaviour), true).ToList())
			{
				var b = (MonoBehaviour)o;
				if (b.m_Awoken && !b.m_Destroyed)
					b.InvokeMessage("OnLevelWasLoaded", index, true);
			}
		}

		internal static void Reset()
		{
			s_Scenes.Clear();
			s_Active = new Scene(-1, "");
		}
	}
}
