using UnityEngine;
using UnityEngine.UI;
using AudienceNetwork;


/// <summary>
/// A basic example of the FBNativeAd for C#.  Refer to API documentation for more info.
/// </summary>
public class NativeAdContainer : MonoBehaviour {

  public string PlacementId;

  // UI elements in scene.
  public Text TitleText;
  public Text SocialContextText;
  public Image IconImage;
  public Button CallToActionButton;

  public NativeAdContainer LinkedContainer;
  public bool IsSuppressed;

  NativeAd nativeAd;

  // Dummy gameObject needed for RegisterGameObjectForImpression.
  GameObject dummygO;


  bool adChosen = false;
  /// <summary>
  /// Runs at most once per container; later calls, or any call while suppressed, return without
  /// loading.
  /// </summary>
  public void RequestAd() {
    if (adChosen || IsSuppressed) {
      return;
    }
    // Set before loading, so a failed load still blocks another request; RetryLoad is the path for
    // reloading.
    adChosen = true;
    Debug.Log("Loading Native Ad. ");
    nativeAd = new NativeAd(PlacementId);
    dummygO = new GameObject(base.gameObject.name+"dummy");
    nativeAd.RegisterGameObjectForImpression(dummygO, new Button[] {CallToActionButton});
    // On mobile, we require a delegate due to how FBNativeAdBridge returns the callback.
    nativeAd.NativeAdDidLoad = HandleNativeAdDidLoad;
    nativeAd.NativeAdDidFailWithError = HandleNativeAdDidFailWithError;
    nativeAd.LoadAd();
  }

  /// <summary>
  /// Assumes RequestAd already ran, since nativeAd is created there.
  /// </summary>
  public void RetryLoad() {
    if (!IsSuppressed) {
      nativeAd.LoadAd();
    }
  }

  void HandleNativeAdDidLoad()
  {
    // The panel and its linked panel are shown only on a successful load and hidden on failure.
    base.gameObject.SetActive(true);
    if (LinkedContainer)
      LinkedContainer.gameObject.SetActive(true);
    Debug.Log("Ad loaded, building context.  ");
    Debug.Log(App.Strings.StringTable.GetText144());
    // Fill text fields of UI.
    IconImage.sprite = null;
    // The icon is also written into the linked panel's image, so both panels show the same icon.
    if (LinkedContainer)
      dummygO.GetComponent<MonoBehaviour>().StartCoroutine(nativeAd.LoadIconImage(nativeAd.IconImageURL, IconImage, LinkedContainer.IconImage));
    else
      dummygO.GetComponent<MonoBehaviour>().StartCoroutine(nativeAd.LoadIconImage(nativeAd.IconImageURL, IconImage, null));
    Debug.Log("Image loaded.  ");
    TitleText.text = nativeAd.Title;
    SocialContextText.text = nativeAd.SocialContext;

    if (LinkedContainer) {
      // The linked panel copies this panel's text rather than reading the ad again, which keeps
      // the two panels identical.
      LinkedContainer.TitleText.text = TitleText.text;
      LinkedContainer.SocialContextText.text = SocialContextText.text;
    }
  }

  // Called on error.  Logs error.
  void HandleNativeAdDidFailWithError(string error)
  {
    // Hiding the panel on failure leaves no empty ad frame on screen.
    base.gameObject.SetActive(false);
    if (LinkedContainer)
      LinkedContainer.gameObject.SetActive(false);
    Debug.Log("Ad failed to load. Error: ");
    RetryLoad();
  }
};
