// Stand-in for the Heyzap ads SDK: no network; each request is recorded and logged, a fetched video is a blank ad on a later frame, nothing is shown or paid.
using System.Collections.Generic;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		// Every call made to the SDK, in order.
		public static readonly List<string> Requests = new List<string>();

		public static void Start(string publisherId, int options)
		{
			Record("HeyzapAds.Start " + publisherId);
		}

		internal static void Record(string request)
		{
			Requests.Add(request);
			Debug.Log("[Heyzap] " + request);
		}
	}

	public static class HZVideoAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		// A fetched ad is ready from the frame after the fetch until it is shown.
		public static bool IsAvailable()
		{
			Receiver receiver = Object.FindObjectOfType<Receiver>();
			return receiver && receiver.FetchedFrame >= 0 && Time.frameCount > receiver.FetchedFrame;
		}

		public static void Fetch()
		{
			HeyzapAds.Record("HZVideoAd.Fetch");
			Receiver receiver = Object.FindObjectOfType<Receiver>();
			if (!receiver)
			{
				GameObject go = new GameObject("HZVideoAd");
				Object.DontDestroyOnLoad(go);
				receiver = go.AddComponent<Receiver>();
			}
			if (receiver.FetchedFrame < 0)
				receiver.FetchedFrame = Time.frameCount;
		}

		public static void Show()
		{
			HeyzapAds.Record("HZVideoAd.Show" + (IsAvailable() ? "" : " (none available)"));
			if (IsAvailable())
				Object.FindObjectOfType<Receiver>().FetchedFrame = -1;
		}

		// The SDK's object in the game, kept across loads: it holds the fetched ad, which goes with it when
		// the host resets the world.
		class Receiver : MonoBehaviour
		{
			public int FetchedFrame = -1;
		}
	}

	public static class HZInterstitialAd
	{
		public delegate void AdDisplayListener(string state, string tag);
	}
}
