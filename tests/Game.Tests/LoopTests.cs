using System.Text;
using App.Strings;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LoopTests : EngineTest
{
	// LoadScreen: Start keeps it across loads, its coroutine waits a second, loads the level
	// asynchronously, waits out two seconds and hands over to a FadeScreen that removes itself.
	[Fact]
	public void LoadScreenRunsThroughStartCoroutinesAndASceneLoad()
	{
		EngineHost.RegisterScene(0, "Menu", () =>
		{
			new GameObject("MenuOnly");
			var screen = new GameObject("LoadScreen").AddComponent<LoadScreen>();
			screen.autoLoad = true;
			screen.sceneIndex = 1;
		});
		EngineHost.RegisterScene(1, "Level", () => new GameObject("LevelOnly"));
		SceneManager.LoadScene(0);

		EngineHost.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		int frames = RunUntil(() => SceneManager.GetActiveScene().buildIndex == 1);
		Assert.InRange(frames, 49, 52);
		Assert.Null(GameObject.Find("MenuOnly"));
		Assert.NotNull(GameObject.Find("LevelOnly"));
		Assert.NotNull(GameObject.Find("LoadScreen"));

		RunUntil(() => Object.FindObjectOfType<FadeScreen>() != null);
		Assert.InRange(Time.time, 2.9f, 3.1f);
		RunUntil(() => GameObject.Find("LoadScreen") == null);
		Assert.InRange(Time.time, 3.8f, 4.0f);
		RunUntil(() => Object.FindObjectOfType<FadeScreen>() == null);
		Assert.InRange(Time.time, 4.9f, 5.1f);
	}

	// The hidden-string table: an entry decodes its own range once and is then read from its slot, and
	// neighbouring entries of one length read differently.
	[Fact]
	public void StringTableEntriesDecodeTheirOwnRangeOnceAndThenComeFromTheirSlot()
	{
		string numbered = StringTable.GetText699();
		Assert.Equal(Encoding.UTF8.GetString(StringTable.EncodedData, 14547 + 17 * (699 - 646), 17), numbered);
		Assert.Same(numbered, StringTable.CachedTexts[699]);
		Assert.Same(numbered, StringTable.GetText699());

		string named = StringTable.lhfm();
		Assert.Equal(17, named.Length);
		Assert.NotEqual(numbered, named);
		Assert.Equal(Encoding.UTF8.GetString(StringTable.EncodedData, 5701, 4), StringTable.GetText322());
		Assert.NotEqual(StringTable.LoadString500(), StringTable.LoadString501());

		StringTable.CachedTexts[323] = "slot";
		Assert.Equal("slot", StringTable.LoadString323());
		StringTable.CachedTexts[323] = null;
		Assert.Equal(Encoding.UTF8.GetString(StringTable.EncodedData, 5705, 26), StringTable.LoadString323());
	}
}
