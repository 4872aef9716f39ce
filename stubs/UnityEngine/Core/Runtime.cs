// Stand-in for Unity's player loop: the objects alive, the frame's messages in Unity's order, destruction, scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	internal static class Runtime
	{
		internal sealed class Invocation
		{
			public readonly string MethodName;
			public float Due;
			public readonly float Repeat;

			public Invocation(string methodName, float due, float repeat)
			{
				MethodName = methodName;
				Due = due;
				Repeat = repeat;
			}
		}

		static readonly List<GameObject> s_GameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<(Object obj, float due)> s_PendingDestroy = new List<(Object, float)>();
		static readonly List<GameObject> s_DeferredWake = new List<GameObject>();
		static int s_Building;
		internal static bool InFrame;
		internal static int PendingScene = -1;
		internal static AsyncOperation PendingSceneOperation;

		internal static bool Building
		{
			get { return s_Building > 0; }
		}

		internal static void Register(GameObject go)
		{
			s_GameObjects.Add(go);
		}

		internal static void Track(MonoBehaviour mb)
		{
			s_Behaviours.Add(mb);
		}

		internal static IEnumerable<GameObject> AllGameObjects()
		{
			return s_GameObjects.Where(go => !go.m_Destroyed).ToList();
		}

		internal static IEnumerable<GameObject> Roots()
		{
			return s_GameObjects.Where(go => !go.m_Destroyed && go.transform.parent == null).ToList();
		}

		internal static IEnumerable<Object> AllObjects(Type type, bool includeInactive)
		{
			foreach (GameObject go in AllGameObjects())
			{
				if (!includeInactive && !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					yield return go;
				foreach (Component c in go.m_Components.ToList())
				{
					if (!c.m_Destroyed && type.IsInstanceOfType(c))
						yield return c;
				}
			}
		}

		// Objects made while a scene is built wake together when it is done, as a loaded scene does.
		internal static void Build(Action builder)
		{
			s_Building++;
			try
			{
				builder();
			}
			finally
			{
				s_Building--;
			}
			if (s_Building == 0)
			{
				List<GameObject> wake = s_DeferredWake.Distinct().ToList();
				s_DeferredWake.Clear();
				foreach (GameObject go in wake)
				{
					if (!go.m_Destroyed)
						go.WakeHierarchy();
				}
			}
		}

		internal static void DeferWake(GameObject go)
		{
			s_DeferredWake.Add(go);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			// A Destroy with no delay called outside Frame takes effect at once here. Unity always
			// holds it until after the current Update loop.
			if (t <= 0f && !InFrame)
				DestroyNow(obj);
			else
				s_PendingDestroy.Add((obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
				return;
			if (obj is GameObject go)
			{
				foreach (GameObject g in go.HierarchyPreOrder().Reverse().ToList())
				{
					foreach (Component c in g.m_Components.ToList())
					{
						if (!c.m_Destroyed)
						{
							c.OnDestroyed();
							c.m_Destroyed = true;
						}
					}
					g.m_Destroyed = true;
				}
				if (go.transform.m_Parent != null)
					go.transform.m_Parent.m_Children.Remove(go.transform);
				s_GameObjects.RemoveAll(g => g.m_Destroyed);
			}
			else if (obj is Transform t)
			{
				// Destroying a Transform destroys its whole GameObject here, unlike Unity, which
				// refuses with an error because a Transform cannot be destroyed on its own.
				DestroyNow(t.gameObject);
			}
			else if (obj is Component c)
			{
				c.OnDestroyed();
				c.m_Destroyed = true;
				c.gameObject.m_Components.Remove(c);
			}
			else
			{
				obj.m_Destroyed = true;
			}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			return s_Behaviours.ToList();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.m_Destroyed && b.enabled && b.m_GameObject.activeInHierarchy;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Live())
			{
				if (Runs(b) && b.m_Started)
					b.InvokeMessage(message, null, false);
			}
		}

		// One frame: Start for the new, FixedUpdate and the physics step, Update, coroutines and Invokes,
		// the legacy Animations' time, OnAnimatorMove, LateUpdate, OnGUI, the end of the frame, destroys and a pending scene load.
		internal static void Frame()
		{
			InFrame = true;
			try
			{
				Input.BeginFrame();
				Time.BeginFrame();
				foreach (MonoBehaviour b in Live())
				{
					if (Runs(b) && !b.m_Started)
					{
						b.m_Started = true;
						b.InvokeMessage("Start", null, false);
					}
				}
				while (Time.StepFixed())
				{
					Send("FixedUpdate");
					Physics.Simulate(Time.fixedDeltaTime);
				}
				EventSystems.EventSystem.Process();
				Send("Update");
				Coroutines(Coroutine.Phase.Update);
				Invokes();
				Animations();
				AnimatorMove();
				Send("LateUpdate");
				// OnGUI is sent once a frame here, unlike Unity, which calls it once for each GUI
				// event, such as layout and repaint, so usually several times a frame.
				Send("OnGUI");
				GUI.EndFrame();
				Coroutines(Coroutine.Phase.EndOfFrame);
				ProcessDestroys();
				Input.EndFrame();
			}
			finally
			{
				InFrame = false;
			}
			if (PendingScene >= 0)
			{
				int index = PendingScene;
				PendingScene = -1;
				SceneManager.LoadNow(index);
			}
		}

		static void Animations()
		{
			foreach (Animation a in AllObjects(typeof(Animation), false))
			{
				if (a.enabled)
					a.Advance(Time.deltaTime);
			}
		}

		// The animation step: OnAnimatorMove to the scripts beside an enabled Animator.
		static void AnimatorMove()
		{
			foreach (MonoBehaviour b in Live())
			{
				if (!Runs(b) || !b.m_Started || !b.HasMessage("OnAnimatorMove"))
					continue;
				Animator animator = b.GetComponent<Animator>();
				if (animator != null && animator.enabled)
					b.InvokeMessage("OnAnimatorMove", null, false);
			}
		}

		static void Coroutines(Coroutine.Phase phase)
		{
			foreach (MonoBehaviour b in Live())
			{
				foreach (Coroutine c in b.m_Coroutines.ToList())
				{
					if (!b.m_Destroyed && b.m_GameObject.activeInHierarchy)
						c.Resume(phase);
				}
			}
		}

		static void Invokes()
		{
			foreach (MonoBehaviour b in Live())
			{
				if (b.m_Destroyed || !b.m_GameObject.activeInHierarchy)
					continue;
				foreach (Invocation i in b.m_Invokes.ToList())
				{
					if (Time.time < i.Due || !b.m_Invokes.Contains(i))
						continue;
					if (i.Repeat > 0f)
						i.Due += i.Repeat;
					else
						b.m_Invokes.Remove(i);
					b.InvokeMessage(i.MethodName, null, false);
				}
			}
		}

		static void ProcessDestroys()
		{
			foreach (var pending in s_PendingDestroy.ToList())
			{
				if (pending.due <= Time.time)
				{
					s_PendingDestroy.Remove(pending);
					DestroyNow(pending.obj);
				}
			}
		}

		// A scene load keeps the roots that DontDestroyOnLoad marked and destroys the rest.
		internal static void ClearScene()
		{
			foreach (GameObject root in Roots())
			{
				if (!root.m_DontDestroyOnLoad)
					DestroyNow(root);
			}
			s_PendingDestroy.RemoveAll(p => p.obj.m_Destroyed);
		}

		internal static void Reset()
		{
			foreach (GameObject root in Roots())
				DestroyNow(root);
			s_GameObjects.Clear();
			s_Behaviours.Clear();
			s_PendingDestroy.Clear();
			s_DeferredWake.Clear();
			PendingScene = -1;
			PendingSceneOperation = null;
		}
	}
}
