using System.Collections.Generic;
using System.Linq;
using App.Strings;
using AudienceNetwork;
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AdsTests : EngineTest
{
	static int Count(List<string> requests, string prefix)
	{
		return requests.Count(r => r.StartsWith(prefix));
	}

	static T Make<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	// Job 1: AdHandler starts the networks once and keeps one instance across loads; each load of its
	// scene and the level end fetch and show a video; a dismissed interstitial leads to a 360 ad at
	// once, a failed one two seconds later.
	[Fact]
	public void AdHandlerStartsOnceShowsVideosOnItsSceneAndTurnsInterstitialsInto360Ads()
	{
		AdHandler.Instance = null;
		HeyzapAds.Requests.Clear();
		MopubAirpush.Requests.Clear();
		EngineHost.RegisterScene(0, "Game", () =>
		{
			Make<AdHandler>("Ads").AdAppId = "7";
			var level = Make<LevelManager>("Levels");
			level.IgnoreSavedLevel = true;
			level.FinishObject = new GameObject("Finish");
			level.FinishObject.SetActive(false);
			new GameObject("Level1").transform.SetParent(level.transform);
		});
		SceneManager.LoadScene(0);
		AdHandler first = AdHandler.Instance;
		EngineHost.Frame(2);
		Assert.Equal(1, Count(MopubAirpush.Requests, "init 7 Ads"));
		Assert.Equal(1, Count(HeyzapAds.Requests, "HeyzapAds.Start"));
		Assert.Equal(2, Count(HeyzapAds.Requests, "HZVideoAd.Fetch"));
		Assert.Contains("HZVideoAd.Show", HeyzapAds.Requests);
		Assert.DoesNotContain("HZVideoAd.Show (none available)", HeyzapAds.Requests);
		Assert.Equal(3, Count(MopubAirpush.Requests, "create360ad"));

		LevelManager.CompleteLevel();
		Assert.Equal(3, Count(HeyzapAds.Requests, "HZVideoAd.Fetch"));
		EngineHost.Frame();
		Assert.Equal(4, Count(MopubAirpush.Requests, "create360ad"));

		MopubAirpush.FailNextLoad("no fill");
		SceneManager.LoadScene(0);
		EngineHost.Frame();
		Assert.Same(first, AdHandler.Instance);
		Assert.Single(Object.FindObjectsOfType<AdHandler>());
		Assert.Equal(1, Count(MopubAirpush.Requests, "init"));
		Assert.Equal(4, Count(HeyzapAds.Requests, "HZVideoAd.Fetch"));
		Assert.Equal(4, Count(MopubAirpush.Requests, "create360ad"));
		Assert.InRange(RunUntil(() => Count(MopubAirpush.Requests, "create360ad") == 5), 98, 101);
	}

	// Job 2: NativeAdService asks every container, hidden ones too; a failed load retries; the loaded ad
	// shows both panels, fills their texts and icons and registers an object for impressions.
	[Fact]
	public void NativeAdsLoadIntoTheirContainersAndRetryAfterAFailure()
	{
		NativeAd.Requests.Clear();
		NativeAdContainer container = null, linked = null;
		Sprite icon = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		EngineHost.Build(() =>
		{
			Make<NativeAdService>("Service");
			foreach (string name in new[] { "Ad", "AdCopy" })
			{
				var c = Make<NativeAdContainer>(name);
				c.PlacementId = "placement";
				c.TitleText = Make<Text>("Title", c.transform);
				c.TitleText.text = "old";
				c.SocialContextText = Make<Text>("Social", c.transform);
				c.SocialContextText.text = "old";
				c.IconImage = Make<Image>("Icon", c.transform);
				c.IconImage.sprite = icon;
				c.CallToActionButton = Make<Button>("Install", c.transform);
				if (container == null)
					container = c;
				else
					linked = c;
			}
			container.LinkedContainer = linked;
			linked.IsSuppressed = true;
			container.gameObject.SetActive(false);
			linked.gameObject.SetActive(false);
		});
		NativeAd.FailNextLoad("no fill");
		EngineHost.Frame(2);
		Assert.False(container.gameObject.activeSelf);
		Assert.Equal(2, Count(NativeAd.Requests, "LoadAd placement"));

		EngineHost.Frame(2);
		Assert.True(container.gameObject.activeSelf);
		Assert.True(linked.gameObject.activeSelf);
		Assert.Equal("", container.TitleText.text);
		Assert.Equal("", linked.SocialContextText.text);
		Assert.Null(linked.IconImage.sprite);
		Assert.NotNull(GameObject.Find("Addummy").GetComponent<MonoBehaviour>());
		Assert.Equal(1, Count(NativeAd.Requests, "RegisterGameObjectForImpression"));
	}

	// Job 3: moreap asks Chartboost for more apps; apppanel makes an entry for each app from its template
	// and an entry's click opens that app's store page.
	[Fact]
	public void MoreAppsAndTheAppPanelOpenTheirPages()
	{
		Chartboost.Requests.Clear();
		moreap more = null;
		apppanel panel = null;
		EngineHost.Build(() =>
		{
			more = Make<moreap>("MoreApps");
			panel = Make<apppanel>("Panel", new GameObject("Frame").transform);
			Make<Text>("Name", Make<Image>("Template", panel.transform).transform);
			panel.Apps = new[]
			{
				new apppanel.PanelItem { appName = "One", link = "one" },
				new apppanel.PanelItem { appName = "Two", link = "two" },
			};
		});
		EngineHost.Frame();
		Assert.Equal(2, panel.transform.childCount);
		Assert.Equal("Two", panel.transform.GetChild(1).GetComponentInChildren<Text>().text);

		EventSystem.Click(more.gameObject, Vector2.zero);
		EventSystem.Click(panel.transform.GetChild(1).gameObject, Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(new[] { "showMoreApps " + CBLocation.MainMenu }, Chartboost.Requests);
		Assert.Equal(new[] { StringTable.liur() + "two" + StringTable.livo() + WWW.EscapeURL(Application.productName) + StringTable.livp() }, Application.OpenedUrls);
	}

	// Job 4: RateApp's panel shows until a click marks the game rated, saved at once, so the next start
	// hides it; its click and RateMe's open the store pages.
	[Fact]
	public void RatePanelShowsUntilRatedAndBothButtonsOpenTheStore()
	{
		RateApp rate = null;
		RateMe rateMe = null;
		GameObject panel = null;
		System.Action scene = () =>
		{
			panel = new GameObject("RatePanel");
			rate = Make<RateApp>("Rate", panel.transform);
			rate.RatedPrefKey = "Rated";
			rate.RatePanel = panel;
			rate.StoreUrlSuffix = "game";
			rateMe = Make<RateMe>("RateMe");
			rateMe.StorePath = "path";
		};
		EngineHost.Build(scene);
		EngineHost.Frame();
		Assert.True(panel.activeSelf);

		EventSystem.Click(rate.gameObject, Vector2.zero);
		EventSystem.Click(rateMe.gameObject, Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=game", StringTable.RateUrl() + "path" }, Application.OpenedUrls);

		EngineHost.Reset();
		Application.persistentDataPath = DataPath;
		EngineHost.Build(scene);
		EngineHost.Frame();
		Assert.False(panel.activeSelf);
	}

	// Job 5: the install button stays while the device hasn't the app; once it has, a click removes the
	// button and remembers it, so the next start removes it before asking the device.
	[Fact]
	public void InstallButtonGoesOnceTheAppIsFoundAndStaysGone()
	{
		System.Action scene = () => Make<Checkpackage>("Install").PackageName = "other.app";
		AndroidJavaObject.Answer(StringTable.GetText240());
		AndroidJavaObject.Answer(StringTable.GetText241());
		EngineHost.Build(scene);
		GameObject button = GameObject.Find("Install");
		EngineHost.Frame();
		EventSystem.Click(button, Vector2.zero);
		EngineHost.Frame();
		Assert.True(button);

		AndroidJavaObject.Answer(StringTable.GetText242(), "other.app");
		EventSystem.Click(button, Vector2.zero);
		EngineHost.Frame();
		Assert.False(button);
		Assert.Equal(1, PlayerPrefs.GetInt(StringTable.GetText243() + "other.app"));

		EngineHost.Reset();
		Application.persistentDataPath = DataPath;
		EngineHost.Build(scene);
		button = GameObject.Find("Install");
		EngineHost.Frame();
		Assert.False(button);
	}
}
