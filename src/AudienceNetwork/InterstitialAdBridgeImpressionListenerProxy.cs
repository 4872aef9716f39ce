/*
 * Forwards an Android ad impression callback to the C# InterstitialAd by raising its
 * InterstitialAdWillLogImpression handler through executeOnMainThread.
 */
using UnityEngine;

namespace AudienceNetwork
{
    class InterstitialAdBridgeImpressionListenerProxy : AndroidJavaProxy
    {
        private InterstitialAd interstitialAd;
        private AndroidJavaObject bridgedInterstitialAd;

        /// <summary>
        /// The base constructor names the Java interface this proxy implements, and Unity routes
        /// that interface's calls to C# methods of the same name.
        /// </summary>
        public InterstitialAdBridgeImpressionListenerProxy(InterstitialAd interstitialAd, AndroidJavaObject bridgedInterstitialAd)
            : base("com.facebook.ads.ImpressionListener")
        {
            this.interstitialAd = interstitialAd;
            this.bridgedInterstitialAd = bridgedInterstitialAd;
        }

        /// <summary>
        /// Unity calls this when the Java listener reports an impression; the ad argument is not
        /// read.
        /// </summary>
        void onLoggingImpression(AndroidJavaObject ad)
        {
            interstitialAd.executeOnMainThread(() =>
            {
                // Executed on main thread.
                if (interstitialAd.InterstitialAdWillLogImpression != null)
                {
                    interstitialAd.InterstitialAdWillLogImpression();
                }
            });
        }
    }
}
