/*
 * Declares the ad size options and the callback delegate types for the banner view, interstitial
 * and native ad bridges. Each bridge has a public callback that takes no arguments and a public
 * callback that takes an error string. It also has internal versions of both that take an int
 * uniqueId before any other argument.
 */
namespace AudienceNetwork
{
    using UnityEngine;

    /// <summary>
    /// The explicit values 0, 1 and 2 fix each size's integer form, so reordering the members keeps
    /// casts to and from int unchanged.
    /// </summary>
    public enum AdSize
    {
        BANNER_HEIGHT_50 = 0,
        BANNER_HEIGHT_90 = 1,
        RECTANGLE_HEIGHT_250 = 2
    }

    public delegate void FBAdViewBridgeCallback();

    public delegate void FBAdViewBridgeErrorCallback(string error);

    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    public delegate void FBInterstitialAdBridgeCallback();

    public delegate void FBInterstitialAdBridgeErrorCallback(string error);

    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);

    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeCallback();

    public delegate void FBNativeAdBridgeErrorCallback(string error);

    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);

    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

    /// <summary>
    /// Passes only a success flag, with no error text, unlike the bridge error callbacks above.
    /// </summary>
    public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
