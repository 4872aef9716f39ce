// Stand-in for the Audience Network SDK's interstitial ad: the impression callback and the hand-off to the main thread; nothing is loaded, shown or paid.
using System;

namespace AudienceNetwork
{
	public sealed class InterstitialAd
	{
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression { get; set; }

		// The SDK's listeners may be called off Unity's main thread; the stand-in has only the main thread,
		// so the action runs at once.
		internal void executeOnMainThread(Action action)
		{
			action();
		}
	}
}
