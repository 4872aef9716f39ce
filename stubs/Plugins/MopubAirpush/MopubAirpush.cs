// Stand-in for the MopubAirpush native ad plugin: no network; requests are recorded and logged, and the
// native side answers by method name on the named object at a later frame: a blank interstitial is
// dismissed at once, unless the host made the next load fail.
using System.Collections.Generic;
using UnityEngine;

public static class MopubAirpush
{
	// Every call made to the plugin, in order.
	public static readonly List<string> Requests = new List<string>();
	static string s_ObjectName;
	static string s_NextError;

	public static void init(int appId, string objectName)
	{
		Record("init " + appId + " " + objectName);
		s_ObjectName = objectName;
	}

	public static void loadinterstitial(string placement)
	{
		Record("loadinterstitial " + placement);
		if (s_NextError != null)
			Answer("onInterstitialFailed", s_NextError);
		else
			Answer("onInterstitialDismissed", placement);
		s_NextError = null;
	}

	public static void create360ad(string placement)
	{
		Record("create360ad " + placement);
	}

	// Host only: the next interstitial load fails with this error.
	public static void FailNextLoad(string error)
	{
		s_NextError = error;
	}

	static void Record(string request)
	{
		Requests.Add(request);
		Debug.Log("[MopubAirpush] " + request);
	}

	static void Answer(string method, string arg)
	{
		Dispatcher dispatcher = Object.FindObjectOfType<Dispatcher>();
		if (!dispatcher)
		{
			GameObject go = new GameObject("MopubAirpushDispatcher");
			Object.DontDestroyOnLoad(go);
			dispatcher = go.AddComponent<Dispatcher>();
		}
		dispatcher.Answers.Enqueue((Time.frameCount, method, arg));
	}

	// The native side's messages arrive on the main thread from the frame after the call; they go with
	// this object when the host resets the world.
	class Dispatcher : MonoBehaviour
	{
		public readonly Queue<(int frame, string method, string arg)> Answers = new Queue<(int, string, string)>();

		void Update()
		{
			while (Answers.Count > 0 && Answers.Peek().frame < Time.frameCount)
			{
				var answer = Answers.Dequeue();
				GameObject target = GameObject.Find(s_ObjectName ?? "");
				if (target)
					target.SendMessage(answer.method, answer.arg, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
