/*
 * Keeps one persistent ad controller across scenes: Awake keeps the first instance and destroys
 * later duplicates. Start sets up the ad SDKs once. Start and OnLevelWasLoaded both call
 * ShowVideoAd, so each return to the scene at build index sceneIndex fetches a video and waits in
 * a coroutine to show it. That call also loads an interstitial. The interstitial callbacks create
 * a 360 ad, right away on dismissal or after two seconds on failure or click.
 */
using UnityEngine;
using System.Collections;
using Heyzap;
using UnityEngine.SceneManagement;
using System;
using App.Strings;

public class AdHandler : MonoBehaviour
{
    public static AdHandler Instance = null;

    public String AdAppId;
    public bool IsInitialized;

    [NonSerialized]
    static bool adVideoIsAvailable = false;
    static bool adInterstitialIsAvailable = false;
    int sceneIndex = 0;
    Coroutine videoShowRoutine;

    public String DefaultZone = StringTable.GetText27();
    public String InterstitialPlacement = StringTable.GetText28();
    public String Ad360Placement = StringTable.GetText29();

    private void Awake()
    {

        // The duplicate destroys its whole GameObject and returns before it can replace Instance.
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            Instance = this;
        }

        DontDestroyOnLoad(this);
    }

    // Use this for initialization
    void Start()
    {
        if (!IsInitialized)
        {
            // int.Parse throws if AdAppId is not an integer, which ends Start before IsInitialized
            // is set or ShowVideoAd runs.
            MopubAirpush.init(int.Parse(AdAppId), gameObject.name);
            IsInitialized = true;

            HeyzapAds.Start(StringTable.GetText30(), HeyzapAds.FLAG_NO_OPTIONS);
            MopubAirpush.loadinterstitial(InterstitialPlacement);

            HZVideoAd.AdDisplayListener videoListener = new HZVideoAd.AdDisplayListener(HandleVideoAdState);
            HZInterstitialAd.AdDisplayListener listener = new HZInterstitialAd.AdDisplayListener(HandleInterstitialState);
        }
        ShowVideoAd();
    }
    void OnLevelWasLoaded(int level)
    {
        // Only the surviving Instance starts the ad flow after a scene load.
        if (Instance != null && Instance != this)
        {
            return;
        }
        else
        {
            ShowVideoAd();
        }
    }

    public void ShowVideoAd()
    {
        // With sceneIndex 0, only the first scene in the build settings triggers ads. Loading
        // build index 2, for example, does nothing.
        if (SceneManager.GetActiveScene().buildIndex == sceneIndex)
        {
            Debug.Log(StringTable.GetText31() + HZVideoAd.IsAvailable());
            HZVideoAd.Fetch();


            Debug.Log(StringTable.GetText32() + HZVideoAd.IsAvailable());
            // Stopping the previous wait keeps a single waiting coroutine. Otherwise repeated
            // returns to the scene would stack waiters, and each one would call Show.
            if (videoShowRoutine != null)
            {
                StopCoroutine(videoShowRoutine);
            }
            videoShowRoutine = StartCoroutine(ShowVideoWhenReady());
            MopubAirpush.loadinterstitial(InterstitialPlacement);
            Debug.Log(StringTable.GetText33() + HZVideoAd.IsAvailable());
        }
    }

    #region DEFAULT
    public void onInterstitialDismissed(string url)
    {
        Debug.LogError(StringTable.GetText34() + url);
        MopubAirpush.create360ad(Ad360Placement);
    }

    public void onInterstitialFailed(string url)
    {
        Debug.LogError(StringTable.GetText35() + url);
        // Unlike dismissal, failure and click wait two seconds in bekleac before creating the 360
        // ad.
        StartCoroutine(bekleac());
    }

    public void onInterstitialClicked(string url)
    {
        Debug.LogError(StringTable.GetText36() + url);
        StartCoroutine(bekleac());
    }

    private IEnumerator ShowVideoWhenReady()
    {
        // WaitUntil checks the condition every frame with no timeout, so the routine waits until
        // the SDK reports a video.
        yield return new WaitUntil(() => HZVideoAd.IsAvailable());
        videoShowRoutine = null;
        // The scene is checked again because the player may have left it while the routine was
        // waiting.
        if (SceneManager.GetActiveScene().buildIndex == sceneIndex)
        {
            HZVideoAd.Show();
        }
    }

    IEnumerator bekleac()
    {
        yield return new WaitForSeconds(2.0f);
        MopubAirpush.create360ad(Ad360Placement);
    }

    public void LogVideoError(string message)
    {
        Debug.LogError(StringTable.GetText37() + message);
    }

    public void LogAdClickError(string message)
    {
        Debug.LogError(StringTable.GetText38() + message);
    }
    public void LogAdStatusError(string message)
    {
        Debug.LogError(StringTable.GetText39() + message);
    }

    static void HandleVideoAdState(string state, string tag)
    {
        // Only these two states change the flag. Nothing shown here sets it back to false.
        if (state.Equals(StringTable.GetText43()))
        {
            adVideoIsAvailable = true;
        }
        if (state.Equals(StringTable.GetText45()))
        {
            adVideoIsAvailable = true;
        }
    }

    static void HandleInterstitialState(string state, string tag)
    {
    }

    #endregion
}
