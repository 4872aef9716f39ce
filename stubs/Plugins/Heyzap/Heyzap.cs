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

		static int s_FetchedFrame = -1;

		// A fetched ad is ready from the frame after the fetch until it is shown.
		public static bool IsAvailable()
		{
			return s_FetchedFrame >= 0 && Time.frameCount > s_FetchedFrame;
		}

		public static void Fetch()
		{
			HeyzapAds.Record("HZVideoAd.Fetch");
			if (s_FetchedFrame < 0)
				s_FetchedFrame = Time.frameCount;
		}

		public static void Show()
		{
			HeyzapAds.Record("HZVideoAd.Show" + (IsAvailable() ? "" : " (none available)"));
			if (IsAvailable())
				s_FetchedFrame = -1;
		}
	}

	public static class HZInterstitialAd
	{
		public delegate void AdDisplayListener(string state, string tag);
	}
}
