// Stand-in for the Audience Network SDK's native ad: no network; each request is recorded and logged, a load answers at a later frame with a blank ad (empty texts, no icon) unless the host made it fail; nothing is shown or paid.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
	public sealed class NativeAd
	{
		// Every call made to the SDK, in order.
		public static readonly List<string> Requests = new List<string>();
		static string s_NextError;

		readonly string placementId;
		NativeAdHandler handler;

		public FBNativeAdBridgeCallback NativeAdDidLoad { get; set; }
		public FBNativeAdBridgeErrorCallback NativeAdDidFailWithError { get; set; }

		public string Title { get; private set; }
		public string SocialContext { get; private set; }
		public string IconImageURL { get; private set; }

		public NativeAd(string placementId)
		{
			this.placementId = placementId;
		}

		// The answer comes through the object registered for impressions.
		public void LoadAd()
		{
			Record("LoadAd " + placementId);
			string error = s_NextError;
			s_NextError = null;
			handler.Answer(() =>
			{
				if (error != null)
				{
					if (NativeAdDidFailWithError != null)
						NativeAdDidFailWithError(error);
					return;
				}
				Title = "";
				SocialContext = "";
				IconImageURL = "";
				if (NativeAdDidLoad != null)
					NativeAdDidLoad();
			});
		}

		// The SDK's component goes on the object, which counts the ad's impression; its buttons would open
		// the ad's link, which a blank ad has not.
		public void RegisterGameObjectForImpression(GameObject gameObject, Button[] clickableButtons)
		{
			Record("RegisterGameObjectForImpression " + gameObject.name);
			handler = gameObject.AddComponent<NativeAdHandler>();
		}

		// Downloads the icon into the images over a frame; with no network there is no image to show.
		public IEnumerator LoadIconImage(string url, Image image, Image linkedImage)
		{
			Record("LoadIconImage " + url);
			yield return null;
			if (image)
				image.sprite = null;
			if (linkedImage)
				linkedImage.sprite = null;
		}

		// Host only: the next load fails with this error.
		public static void FailNextLoad(string error)
		{
			s_NextError = error;
		}

		static void Record(string request)
		{
			Requests.Add(request);
			Debug.Log("[AudienceNetwork] " + request);
		}
	}

	// The SDK's component on the registered object: it hands the ad's answers to the game on the main
	// thread, from the frame after the request.
	sealed class NativeAdHandler : MonoBehaviour
	{
		readonly Queue<(int frame, Action action)> answers = new Queue<(int, Action)>();

		internal void Answer(Action action)
		{
			answers.Enqueue((Time.frameCount, action));
		}

		void Update()
		{
			while (answers.Count > 0 && answers.Peek().frame < Time.frameCount)
				answers.Dequeue().action();
		}
	}
}
