/*
 * Runs the game's components as scenes and a player's touches would, through EngineHost, and
 * checks what they leave behind. Each test builds its objects in an EngineHost.Build or
 * RegisterScene callback, advances frames, and feeds input through EventSystem clicks and drags,
 * Input keys or direct slider values. It then asserts on transforms, UI texts, PlayerPrefs,
 * CrossInput values and static registries such as GameGUI and NavigationManager. Tap, Swipe and
 * Lift each end on one frame, so the components react before the next assert. Static state that
 * the tests write to is cleared per test in the constructor, on top of the engine reset in
 * EngineTest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game's flow, as the scenes and a player's touches drive it: levels and tasks, level choice, pause and
// session, menu pages, GUI ids, touch controls, settings, localisation, tweens, assets and pools.
public class GameFlowTests : EngineTest
{
	/// <summary>
	/// Runs after EngineTest has reset the engine, and also clears the static registries these
	/// tests fill, so that handlers, axis values or a pending level from an earlier test can't leak
	/// in; -1 lies outside the level numbers used here.
	/// </summary>
	public GameFlowTests()
	{
		GameGUI.Callbacks.Clear();
		CrossInput.Axes.Clear();
		CrossInput.Buttons.Clear();
		GameManager.PendingLevel = -1;
	}

	/// <summary>
	/// With worldPositionStays false the new object keeps its default local transform, so it starts
	/// at its parent's position; the tests move it afterwards where needed.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		var go = new GameObject(name, components);
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	/// <summary>
	/// The frame after the click lets Update-driven reactions run before the caller asserts.
	/// </summary>
	static void Tap(GameObject target)
	{
		EventSystem.Click(target, Vector2.zero);
		EngineHost.Frame();
	}

	// A finger goes down at the first point and moves through the rest; it stays down.
	static void Swipe(GameObject target, params Vector2[] path)
	{
		// Every point, the first one included, is sent as a drag, and only then is a frame run, so
		// readers see the final position; path must hold at least one point or path[0] throws.
		EventSystem.PointerDown(target, path[0]);
		foreach (Vector2 p in path)
			EventSystem.Drag(p);
		EngineHost.Frame();
	}

	/// <summary>
	/// Ends any pointer left down by Swipe or PointerDown; the frame lets springs and resets act
	/// before the caller asserts.
	/// </summary>
	static void Lift()
	{
		EventSystem.PointerUp(Vector2.zero);
		EngineHost.Frame();
	}

	// A level scene: GameManager first, then a player, a quest line, the panels, and LevelManager whose
	// second level holds a goal under a target with Health, a second goal and a timer.
	static void BuildLevel()
	{
		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		var hud = new GameObject("HUD");
		// The HUD is what a pause hides; the session test expects PauseObjects[0] to be inactive
		// while paused.
		manager.PauseObjects = new[] { hud };
		manager.LevelIndex = 1;
		// Gravity is off so the player stays where Reach puts it and doesn't drop off the goal
		// triggers.
		new GameObject("Player", typeof(BoxCollider), typeof(Rigidbody)) { tag = Tags.PLAYER }.GetComponent<Rigidbody>().useGravity = false;
		var quests = new GameObject("Quests").AddComponent<QuestUI>();
		GameObject line = Child(quests.gameObject, "GoalLine");
		line.AddComponent<QU_Text>().Items = new QuestUI.uiitem[0];
		// The item's ItemName "Goals" is the same as the TQuest Title below, and GoalLine's Text
		// is where the level test reads the quest text.
		quests.Items = new[] { new QuestUI.uiitem { ItemName = "Goals", Root = line, Label = line.GetComponent<Text>() } };
		var complete = new GameObject("CompletePanel");
		complete.SetActive(false);
		var levels = new GameObject("LevelManager").AddComponent<LevelManager>();
		levels.QuestUI = quests;
		levels.CompletePanel = complete;
		levels.AlertText = Child(hud, "Alert").AddComponent<Text>();
		// With Amount 2, "{0}" yields the "Reach 2" that the level test expects on GoalLine.
		var reach = new LevelManager.TQuest { Title = "Goals", Description = "Reach {0}", Amount = 2 };
		// The entries are per level, so index 0 serves Level1 (no quests) and index 1 serves
		// Level2, the level that PendingLevel 2 picks.
		levels.LevelQuests = new[] { new LevelManager.LQuest { Quests = new LevelManager.TQuest[0] }, new LevelManager.LQuest { Quests = new[] { reach } } };
		Child(levels.gameObject, "Level1").SetActive(false);
		GameObject level = Child(levels.gameObject, "Level2");
		GameObject target = Child(level, "Target");
		target.AddComponent<Health>();
		target.transform.position = new Vector3(0, 0, 10);
		// GoalA sits under Target at (0, 0, 10); the level test expects reaching it to remove
		// Target, the object that carries Health.
		Child(target, "GoalA", typeof(TriggerTask)).AddComponent<BoxCollider>().isTrigger = true;
		GameObject b = Child(level, "GoalB", typeof(TriggerTask));
		b.transform.position = new Vector3(0, 0, 20);
		b.AddComponent<BoxCollider>().isTrigger = true;
		// The level test reads "100" from the Alert text and counts this timer as done from the
		// start.
		Child(level, "Timer").AddComponent<TimerTask>().Remaining = 100;
		// Both levels are built inactive, so only LevelManager's choice turns one on; the test
		// checks that child 0 stays off and child 1 is on.
		level.SetActive(false);
	}

	static void Reach(string goal)
	{
		// Moves the player onto the goal. The frame lets a physics step raise the trigger.
		// GameObject.Find only sees active objects, so the goal must be in the running level.
		GameObject.FindWithTag(Tags.PLAYER).transform.position = GameObject.Find(goal).transform.position;
		EngineHost.Frame();
	}

	[Fact]
	public void PlayingALevelCountsItsTasksAndTheLastOneCompletesItUnlessTimeIsStopped()
	{
		// The category is the prefix of the unlock key: finishing level 2 is expected to write
		// "CityComplete3", level 2 plus one.
		LevelSelector.levelCategory = "City";
		GameManager.PendingLevel = 2;
		EngineHost.RegisterScene(1, "Level", BuildLevel);
		SceneManager.LoadScene(1);
		EngineHost.Frame();
		Transform levels = LevelManager.instance.transform;
		Assert.False(levels.GetChild(0).gameObject.activeSelf);
		Assert.True(levels.GetChild(1).gameObject.activeSelf);
		Assert.Equal("Reach 2", GameObject.Find("GoalLine").GetComponent<Text>().text);
		Assert.Equal("100", GameObject.Find("Alert").GetComponent<Text>().text);

		// The timer counts as done at its start; goal A damages its target; goal B is left.
		Reach("GoalA");
		Assert.Null(GameObject.Find("Target"));
		Assert.False(LevelManager.instance.CompletePanel.activeSelf);

		// Paused (no physics step runs), a late trigger message for the last goal empties the list without
		// ending the level.
		GameGUI.Call("Pause");
		// With time stopped no physics step runs, so the trigger message is sent by hand to
		// GoalB's components.
		GameObject.Find("GoalB").SendMessage("OnTriggerEnter", GameObject.FindWithTag(Tags.PLAYER).GetComponent<Collider>());
		Assert.False(LevelManager.instance.CompletePanel.activeSelf);
		Assert.False(PlayerPrefs.HasKey("CityComplete3"));

		// Restarted, the same level runs to its end: the panel shows and the next level is unlocked.
		LevelManager.instance.RestartLevel();
		EngineHost.Frame();
		Assert.Equal(1f, Time.timeScale);
		Reach("GoalA");
		Reach("GoalB");
		Assert.True(LevelManager.instance.CompletePanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CityComplete3"));
	}

	[Fact]
	public void ALevelButtonRecordsItsCategoryAndLoadsTheSceneItsOffsetsName()
	{
		// Records each scene build in order, so the test sees which scenes were loaded and how
		// often.
		var built = new List<int>();
		for (int i = 0; i < 5; i++)
		{
			// A for loop's variable is shared by every lambda, so each callback copies it to keep
			// its own scene index.
			int index = i;
			EngineHost.RegisterScene(i, "Scene" + i, () =>
			{
				built.Add(index);
				var canvas = new GameObject("Canvas", typeof(CanvasScaler));
				// The spacer gives Button sibling index 1, which UseSiblingOffset adds.
				Child(canvas, "Spacer");
				GameObject button = Child(canvas, "Button", typeof(LevelTag), typeof(LoadLevelOnDown));
				button.GetComponent<LevelTag>().LevelName = "Air";
				button.GetComponent<LevelTag>().LevelIndex = 3;
				var load = button.GetComponent<LoadLevelOnDown>();
				load.GameStateOnLoad = 3;
				// Only scene 1's button uses the offsets; the scene 4 button relies on TargetScene
				// alone.
				load.UseNextScene = load.UseSiblingOffset = load.UseActiveOffset = index == 1;
				load.TargetScene = 999;
			});
		}
		SceneManager.LoadScene(1);
		EngineHost.Frame();

		// Next scene 2, plus sibling index 1 is 3, plus the active index 1 is 4; a second tap is ignored.
		EventSystem.Click(GameObject.Find("Button"), Vector2.zero);
		// Both clicks come before a frame runs; built ends as {1, 4}, so only one load happened.
		EventSystem.Click(GameObject.Find("Button"), Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(new[] { 1, 4 }, built);
		Assert.Equal("Air", LevelSelector.levelCategory);
		Assert.Equal(3, LevelSelector.lastLevel);
		Assert.Equal(3, GameManager.PendingLevel);

		// 999 reloads the active scene.
		Tap(GameObject.Find("Button"));
		Assert.Equal(new[] { 1, 4, 4 }, built);
	}

	[Fact]
	public void PauseEscapePlayerStartAndPlayerChangesRunTheSession()
	{
		// Counts builds of the level scene; Escape on the GameOver page is expected to reload it,
		// which makes 2.
		int loads = 0;
		EngineHost.RegisterScene(0, "Menu", () => new GameObject("MenuOnly"));
		EngineHost.RegisterScene(1, "Level", () =>
		{
			loads++;
			var manager = new GameObject("GameManager").AddComponent<GameManager>();
			var hud = new GameObject("HUD");
			manager.PauseObjects = new[] { hud };
			manager.LevelIndex = 1;
			Child(hud, "PauseButton").AddComponent<GGUI_Button>().WidgetName = "Pause";
			// A tap on this button is expected to keep the current player alive across a reload of
			// the level, but not across the menu load.
			Child(hud, "KeepButton").AddComponent<DontDestroyPlayer>();
			new GameObject("Player", typeof(Rigidbody)) { tag = Tags.PLAYER };
			// The spawn is expected to move the player to this position at (5, 0, 5) with a 90
			// degree yaw, which the first asserts check to 4 and 3 decimals.
			var start = new GameObject("PlayerStart");
			start.transform.position = new Vector3(5, 0, 5);
			start.transform.rotation = Quaternion.Euler(0, 90, 0);
			var canvas = new GameObject("Canvas", typeof(NavigationManager));
			Child(canvas, "Options").AddComponent<NavigationObject>().Key = "Options";
			Child(canvas, "GameOver").AddComponent<NavigationObject>().Key = "GameOver";
			// All pages start hidden, so the first Escape has no open page and opens Options.
			foreach (Transform page in canvas.transform)
				page.gameObject.SetActive(false);
			var rig = new GameObject("Rig", typeof(VelocityFollow));
			// Rig, then Pivot, then Camera; the rig's VelocityFollow is expected to follow
			// whatever player SetPlayer installs.
			Child(Child(rig, "Pivot"), "Camera", typeof(Camera));
		});
		SceneManager.LoadScene(1);
		EngineHost.Frame();
		GameObject player = GameManager.GetPlayer();
		Assert.Equal(5f, player.transform.position.x, 4);
		Assert.Equal(5f, player.transform.position.z, 4);
		Assert.Equal(90f, player.transform.eulerAngles.y, 3);

		Tap(GameObject.Find("PauseButton"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.False(GameObject.Find("GameManager").GetComponent<GameManager>().PauseObjects[0].activeSelf);
		// "Pause" is the same id as the button's WidgetName, so calling it again toggles back:
		// time runs, audio plays and the HUD shows.
		GameGUI.Call("Pause");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(GameObject.Find("HUD").activeSelf);

		// The key is held for one frame and released on the next, so both the press and the
		// release are seen.
		Input.SetKey(KeyCode.Escape, true);
		EngineHost.Frame();
		Input.SetKey(KeyCode.Escape, false);
		EngineHost.Frame();
		Assert.True(NavigationManager.Find("Options").gameObject.activeSelf);

		// A new player reaches the PlayerChanged listeners; kept, it outlives a reload and goes with the menu.
		var car = new GameObject("Car", typeof(Rigidbody));
		GameManager.SetPlayer(car);
		Assert.Same(car.transform, GameObject.Find("Rig").GetComponent<VelocityFollow>().FollowTarget);
		Tap(GameObject.Find("KeepButton"));
		// With GameOver open, Escape reloads the level instead of opening a page.
		NavigationManager.Find("GameOver").gameObject.SetActive(true);
		Input.SetKey(KeyCode.Escape, true);
		EngineHost.Frame();
		Input.SetKey(KeyCode.Escape, false);
		EngineHost.Frame();
		Assert.Equal(2, loads);
		// UnityEngine.Object converts to bool as "not destroyed", so this checks that the car
		// survived the reload.
		Assert.True(car);
		SceneManager.LoadScene(0);
		EngineHost.Frame();
		Assert.False(car);
	}

	[Fact]
	public void MenuButtonsOpenCloseAndGoBackWithTheClickSound()
	{
		// Registered below under the click sound id; each of the three taps is expected to play it
		// once.
		AudioClip click = AudioClip.Create("click", 4410, 1, 44100, false);
		EngineHost.Build(() =>
		{
			var assets = new GameObject("Assets").AddComponent<AssetManager>();
			assets.Assets = new AssetManager.Asset[0];
			assets.Materials = new AssetManager.AssetMaterial[0];
			assets.AudioAssets = new[] { new AssetManager.AssetAudio { Id = StringTable.GetClickSoundName(), Clips = new[] { click } } };
			var canvas = new GameObject("Canvas", typeof(NavigationManager));
			GameObject main = Child(canvas, "Main");
			main.AddComponent<NavigationObject>().Key = StringTable.GetStartObjectKey();
			foreach (string key in new[] { "Levels", "Options" })
				Child(canvas, key).AddComponent<NavigationObject>().Key = key;
			// Levels and Options start hidden; only Main, under the start key, is visible.
			canvas.transform.GetChild(1).gameObject.SetActive(false);
			canvas.transform.GetChild(2).gameObject.SetActive(false);
			Goto(main, "Play", StringTable.GetCurrentObjectKey(), "Levels");
			Goto(main, "Settings", StringTable.GetStartObjectKey(), "Options");
			// Back has empty names; the test expects it to close Levels and show Main again.
			Goto(canvas.transform.GetChild(1).gameObject, "Back", "", "");
		});
		EngineHost.Frame();
		NavigationObject mainPage = NavigationManager.CurrentObject;
		Assert.Equal("Main", mainPage.name);
		Assert.NotNull(NavigationManager.Find("Options"));

		Tap(GameObject.Find("Play"));
		Assert.False(mainPage.gameObject.activeSelf);
		Assert.Same(NavigationManager.Find("Levels"), NavigationManager.CurrentObject);
		Assert.True(NavigationManager.CurrentObject.gameObject.activeSelf);

		Tap(GameObject.Find("Back"));
		Assert.True(mainPage.gameObject.activeSelf);
		Assert.False(NavigationManager.Find("Levels").gameObject.activeSelf);
		Assert.Same(mainPage, NavigationManager.CurrentObject);

		Tap(GameObject.Find("Settings"));
		Assert.False(mainPage.gameObject.activeSelf);
		Assert.True(NavigationManager.Find("Options").gameObject.activeSelf);
		Assert.Equal(new[] { click, click, click }, AudioSource.PlayedClips);
	}

	static void Goto(GameObject page, string name, string close, string open)
	{
		var go = Child(page, name).AddComponent<NGotoObject>();
		go.CloseTargetName = close;
		go.OpenTargetName = open;
	}

	[Fact]
	public void GuiWidgetsReachTheHandlersAndProvidersOfTheirIds()
	{
		// Records handler calls in order, along with the values passed to them.
		var calls = new List<object>();
		float speed = 0.25f;
		GameGUI.RegisterP("Fire", p => calls.Add("fire"));
		// RegisterPAdd appends to the "Fire" handler instead of replacing it, so one tap gives
		// "fire" then "again".
		GameGUI.RegisterPAdd("Fire", p => calls.Add("again"));
		// Records p[0], the switch's new state, which gives true and then false for the two taps.
		GameGUI.RegisterP("Lights", p => calls.Add(p[0]));
		// Providers return a float and an int; the int reaches the text as "42".
		GameGUI.Register("Speed", () => speed);
		GameGUI.Register("Score", () => 42);
		EngineHost.Build(() =>
		{
			new GameObject("Fire").AddComponent<GGUI_Button>().WidgetName = "Fire";
			var lights = new GameObject("Lights", typeof(Image)).AddComponent<GGUI_Switch>();
			lights.WidgetName = "Lights";
			// With useColorToggle the image shows offColor (red) while off and onColor (green)
			// after the first tap.
			lights.useColorToggle = true;
			lights.onColor = Color.green;
			lights.offColor = Color.red;
			new GameObject("Speed", typeof(Slider)).AddComponent<GGUI_Slider>().WidgetName = "Speed";
			new GameObject("Score").AddComponent<GGUI_Text>().WidgetName = "Score";
		});
		EngineHost.Frame();
		Assert.Equal(0.25f, GameObject.Find("Speed").GetComponent<Slider>().value);
		Assert.Equal("42", GameObject.Find("Score").GetComponent<Text>().text);
		Assert.Equal(Color.red, GameObject.Find("Lights").GetComponent<Image>().color);

		Tap(GameObject.Find("Fire"));
		Tap(GameObject.Find("Lights"));
		Assert.Equal(Color.green, GameObject.Find("Lights").GetComponent<Image>().color);
		Tap(GameObject.Find("Lights"));
		Assert.Equal(new object[] { "fire", "again", true, false }, calls);

		// A provider registered again reaches the widget that bound the id before.
		speed = 0.5f;
		GameGUI.Register("Score", () => "7");
		EngineHost.Frame();
		Assert.Equal(0.5f, GameObject.Find("Speed").GetComponent<Slider>().value);
		Assert.Equal("7", GameObject.Find("Score").GetComponent<Text>().text);
	}

	[Fact]
	public void EachTouchControlWritesTheAxisOrButtonTheVehiclesRead()
	{
		// Axis names come from StringTable; the local names only say how this test uses them.
		string steer = StringTable.GetText271(), drive = StringTable.GetText272(), pitch = StringTable.lisl();
		EngineHost.Build(() =>
		{
			var axis = new GameObject("Gas").AddComponent<CrossAxis>();
			axis.AxisName = "Gas";
			axis.PressedValue = 1;
			// The released value is what the axis holds at rest, so Gas reads -0.5 before any
			// touch and again after Lift.
			axis.ReleasedValue = -0.5f;
			new GameObject("Horn").AddComponent<CrossButton>().ButtonName = "Horn";
			new GameObject("Lights").AddComponent<CrossSwitch>().ButtonName = "Lights";
			// The wheel's centre is (640, 200).
			GameObject wheel = Child(new GameObject("WheelFrame"), "Wheel", typeof(Image), typeof(Direksiyon));
			wheel.transform.position = new Vector3(640, 200, 0);
			var pad = new GameObject("Pad", typeof(Image)).AddComponent<TouchPad>();
			pad.MaxRadius = 100;
			pad.transform.position = new Vector3(200, 200, 0);
			var pad2 = new GameObject("Pad2", typeof(Image)).AddComponent<TouchPad2>();
			pad2.DragRadius = 100;
			pad2.transform.position = new Vector3(1000, 200, 0);
			new GameObject("Area").AddComponent<SendTouch>().TargetObject = pad2.gameObject;
			var yoke = new GameObject("Yoke", typeof(Image)).AddComponent<YokePad>();
			yoke.DragLimit = 100;
			yoke.transform.position = new Vector3(600, 400, 0);
			// Throttle's 0.5 is expected to be on the horizontal axis from the start; setting it
			// to 0.8 later changes that axis at once.
			new GameObject("Throttle", typeof(Slider), typeof(SliderAxis)).GetComponent<Slider>().value = 0.5f;
			new GameObject("Look").AddComponent<EdyOrbitHelper>();
		});
		// Three frames let every control start and write its first values.
		EngineHost.Frame(3);
		Assert.Equal(0.5f, CrossInput.GetHorizontalAxis());
		Assert.Equal(-0.5f, CrossInput.GetAxis("Gas"));
		EventSystem.PointerDown(GameObject.Find("Gas"), Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(1f, CrossInput.GetAxis("Gas"));
		Lift();
		Assert.Equal(-0.5f, CrossInput.GetAxis("Gas"));

		EventSystem.PointerDown(GameObject.Find("Horn"), Vector2.zero);
		EngineHost.Frame();
		Assert.True(CrossInput.GetButton("Horn"));
		Lift();
		Assert.False(CrossInput.GetButton("Horn"));
		Tap(GameObject.Find("Lights"));
		Assert.True(CrossInput.GetButton("Lights"));
		Tap(GameObject.Find("Lights"));
		Assert.False(CrossInput.GetButton("Lights"));

		// The wheel turned a quarter to the left steers -90/400, then springs back once let go.
		Swipe(GameObject.Find("Wheel"), new Vector2(740, 200), new Vector2(640, 300));
		Assert.Equal(-0.225f, CrossInput.GetVerticalAxis(), 3);
		Lift();
		// A hundred frames let the spring bring -0.225 back to within 0.01 of zero.
		EngineHost.Frame(100);
		Assert.InRange(CrossInput.GetVerticalAxis(), -0.01f, 0f);
		GameObject.Find("WheelFrame").SetActive(false);

		// Pad centre (200, 200), radius 100: 50 to the right gives 0.5.
		Swipe(GameObject.Find("Pad"), new Vector2(250, 200));
		Assert.Equal(0.5f, CrossInput.GetAxis(steer), 3);
		// 200 above the centre is twice the radius; the test expects it capped at 1.
		Swipe(GameObject.Find("Pad"), new Vector2(200, 400));
		Assert.Equal(1f, CrossInput.GetHorizontalAxis(), 3);
		Lift();
		Assert.Equal(0f, CrossInput.GetHorizontalAxis());
		// After release the pad is back at its starting position.
		Assert.Equal(new Vector3(200, 200, 0), GameObject.Find("Pad").transform.position);

		// Touches on the area drive the second pad.
		Swipe(GameObject.Find("Area"), new Vector2(1050, 150));
		Assert.Equal(0.5f, CrossInput.GetAxis(steer), 3);
		Assert.Equal(-0.5f, CrossInput.GetAxis(drive), 3);
		Lift();
		Assert.Equal(0f, CrossInput.GetAxis(steer));

		// Yoke at (600, 400): (+50, +50) over DragLimit 100 gives 0.5 on both axes; after release
		// steer returns to 0 but pitch keeps 0.5.
		Swipe(GameObject.Find("Yoke"), new Vector2(650, 450));
		Assert.Equal(0.5f, CrossInput.GetAxis(steer), 3);
		Assert.Equal(0.5f, CrossInput.GetAxis(pitch), 3);
		Lift();
		Assert.Equal(0f, CrossInput.GetAxis(steer));
		Assert.Equal(0.5f, CrossInput.GetAxis(pitch), 3);

		GameObject.Find("Throttle").GetComponent<Slider>().value = 0.8f;
		Assert.Equal(0.8f, CrossInput.GetHorizontalAxis());

		// The drag moves by (100, 50), and the expected 3 and 1.5 are 0.03 times each of those.
		Swipe(GameObject.Find("Look"), new Vector2(100, 100), new Vector2(200, 150));
		Assert.True(EdyOrbitHelper.DragActive);
		Assert.Equal(3f, CrossInput.GetAxis(StringTable.GetText151()), 3);
		Assert.Equal(1.5f, CrossInput.GetAxis(StringTable.GetText150()), 3);
		Lift();
		Assert.False(EdyOrbitHelper.DragActive);
		// Sixty frames let the axis fall off to within 0.01 of zero after release.
		EngineHost.Frame(60);
		Assert.InRange(CrossInput.GetAxis(StringTable.GetText151()), 0f, 0.01f);
	}

	[Fact]
	public void SettingsStoreTheirKeysAndTheNextLevelAppliesThem()
	{
		EngineHost.RegisterScene(0, "Menu", () =>
		{
			var quality = new GameObject("Quality", typeof(Slider)).GetComponent<Slider>();
			// Whole numbers from 0 to 5, so a value of 1 stores the int 1 under "Quality".
			quality.maxValue = 5;
			quality.wholeNumbers = true;
			quality.gameObject.AddComponent<QualitySlider>();
			var trees = new GameObject("Trees", typeof(Toggle)).AddComponent<PrefToggle>();
			trees.PrefKey = "DrawTrees";
			// With no stored key, DefaultOn makes the toggle start on, and one tap stores 0.
			trees.DefaultOn = true;
			var detail = new GameObject("TreeQuality", typeof(Slider)).GetComponent<Slider>();
			detail.maxValue = 200;
			// The value is set before PrefSlider is added; with no stored key it is expected to
			// stay 150.
			detail.value = 150;
			detail.gameObject.AddComponent<PrefSlider>().PrefKey = "TreeQuality";
		});
		EngineHost.RegisterScene(1, "Level", () =>
		{
			new GameObject("GameManager", typeof(GameManager));
			new GameObject("Terrain", typeof(Terrain));
		});
		SceneManager.LoadScene(0);
		EngineHost.Frame();
		Assert.True(GameObject.Find("Trees").GetComponent<Toggle>().isOn);
		Assert.Equal(150f, GameObject.Find("TreeQuality").GetComponent<Slider>().value);

		GameObject.Find("Quality").GetComponent<Slider>().value = 1;
		Tap(GameObject.Find("Trees"));
		GameObject.Find("TreeQuality").GetComponent<Slider>().value = 50;
		Assert.Equal(1, PlayerPrefs.GetInt("Quality"));
		Assert.Equal(0, PlayerPrefs.GetInt("DrawTrees"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("TreeQuality"));

		// The quality is moved to 4 first, so the assert after the load shows that the stored 1
		// was applied.
		QualitySettings.SetQualityLevel(4);
		SceneManager.LoadScene(1);
		// No frame runs after the load, so the settings are expected to apply while the scene is
		// being built.
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Terrain terrain = UnityEngine.Object.FindObjectOfType<Terrain>();
		Assert.False(terrain.drawTreesAndFoliage);
		// The expected 150 is not the stored 50; it equals 200 minus 50.
		Assert.Equal(150f, terrain.heightmapPixelError);
	}

	// A language file as the build holds it: key and value joined by the field separator, lines by the line one.
	static void RegisterLanguage(string language, params string[] pairs)
	{
		// pairs are key then value; an odd count throws on pairs[i + 1].
		var lines = new List<string>();
		for (int i = 0; i < pairs.Length; i += 2)
			lines.Add(pairs[i] + StringTable.GetFieldSeparator() + pairs[i + 1]);
		// Registered under the localisation path plus the language name, which is where
		// SetLanguage is expected to find it.
		Resources.Register(StringTable.GetLocalizationPath() + language, new TextAsset(string.Join(StringTable.GetText157(), lines)));
	}

	[Fact]
	public void ALanguageLocalisesTextsAndALanguageChangeUpdatesTheLabels()
	{
		// The value holds StringTable.GetText233() between the words; Localize is expected to turn
		// that into Environment.NewLine.
		RegisterLanguage("English", "title", "Hello", "two", "Line" + StringTable.GetText233() + "Two");
		RegisterLanguage("French", "title", "Bonjour", "two", "Ligne");
		XLocalization.SetLanguage("English");
		Assert.Equal("Hello", XLocalization.Localize("title"));
		Assert.Equal("Line" + Environment.NewLine + "Two", XLocalization.Localize("two"));

		EngineHost.Build(() =>
		{
			var label = new GameObject("Title", typeof(Text)).AddComponent<XLocalize>();
			label.localizationKey = "title";
			label.suffix = "!";
		});
		Assert.Equal("Hello!", GameObject.Find("Title").GetComponent<Text>().text);
		// The label changes without a frame, so a language change is expected to update existing
		// labels at once.
		XLocalization.SetLanguage("French");
		Assert.Equal("Bonjour!", GameObject.Find("Title").GetComponent<Text>().text);

		// Console output is captured to catch the missing-key warning; finally puts the console
		// back even if the assert fails.
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			// A missing key is expected to come back as the key itself.
			Assert.Equal("nope", XLocalization.Localize("nope"));
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains(StringTable.GetMissingKeyWarning() + "nope", log.ToString());
	}

	[Fact]
	public void TweensAnimateTheirPropertyOverTheirTimeAndTheGradientsFollowThem()
	{
		// Kept outside the callback so the field of view can be checked after the build.
		Camera far = null, near = null;
		EngineHost.Build(() =>
		{
			var alpha = new GameObject("Alpha", typeof(Image)).AddComponent<XTweenAlpha>();
			alpha.TargetAlpha = 0;
			var pos = new GameObject("Pos", typeof(Image)).AddComponent<XTweenPosition>();
			pos.ToPosition = new Vector3(100, 0, 0);
			pos.style = XTweener.Style.Loop;
			new GameObject("Rot", typeof(Image)).AddComponent<XTweenRotation>().ToRotation = new Vector3(0, 0, 90);
			new GameObject("Scale", typeof(Image)).AddComponent<XTweenScale>().ToScale = new Vector3(2, 2, 2);
			new GameObject("Size", typeof(Image)).AddComponent<XTweenSize>().BaseSize = new Vector2(200, 50);
			var width = new GameObject("Width", typeof(Image)).AddComponent<XTweenWidth>();
			width.toWidth = 300;
			width.style = XTweener.Style.PingPong;
			var back = new GameObject("Back", typeof(Image)).AddComponent<XTweenScale>();
			back.ToScale = new Vector3(2, 2, 2);
			back.direction = -1;
			var blink = new GameObject("Blink", typeof(Text)).AddComponent<XTweenBlink>();
			blink.OnDuration = blink.OffDuration = 0.3f;
			blink.BlinkCount = 1;
			var move = new GameObject("Move").AddComponent<XTweenTransform>();
			move.endObject = new GameObject("End");
			move.endObject.transform.position = new Vector3(10, 0, 0);
			var view = new GameObject("View", typeof(Camera)).AddComponent<XTweenTransformCamera>();
			far = view.GetComponent<Camera>();
			far.fieldOfView = 60;
			view.ToObject = new GameObject("Near", typeof(Camera));
			near = view.ToObject.GetComponent<Camera>();
			near.fieldOfView = 30;
			var tint = new GameObject("Tint", typeof(Image), typeof(XTweenColor), typeof(XTweenAlpha), typeof(XGradient), typeof(XHGradient));
			tint.GetComponent<XTweenColor>().TargetColor = Color.red;
			tint.GetComponent<XTweenAlpha>().TargetAlpha = 0;
		});
		// Twenty-five frames are expected to be half of each tween's run: alpha 1 to 0 gives 0.5,
		// x 0 to 100 gives 50, 90 degrees gives 45, the fields of view 60 and 30 give 45, and
		// white tinted toward red gives (1, 0.5, 0.5).
		EngineHost.Frame(25);
		Assert.Equal(0.5f, GameObject.Find("Alpha").GetComponent<Image>().color.a, 2);
		Assert.Equal(50f, GameObject.Find("Pos").GetComponent<RectTransform>().anchoredPosition.x, 0);
		Assert.Equal(45f, GameObject.Find("Rot").transform.eulerAngles.z, 0);
		Assert.Equal(1.5f, GameObject.Find("Scale").transform.localScale.x, 2);
		Assert.InRange(GameObject.Find("Back").transform.localScale.x, 1.45f, 1.55f);
		// Compares the whole size as a distance, which leaves room for rounding on both axes.
		Assert.Equal(0f, (new Vector2(150, 75) - GameObject.Find("Size").GetComponent<RectTransform>().sizeDelta).magnitude, 2);
		Assert.Equal(200f, GameObject.Find("Width").GetComponent<RectTransform>().sizeDelta.x, 0);
		Assert.Equal(5f, GameObject.Find("Move").transform.position.x, 1);
		Assert.Equal(45f, far.fieldOfView, 0);
		AssertNear(new Color(1, 0.5f, 0.5f, 1), GameObject.Find("Tint").GetComponent<XTweenColor>().CurrentColor);
		Assert.False(GameObject.Find("Blink").GetComponent<Text>().enabled);

		// The gradients take the colour tween's colour and the alpha tween's alpha.
		GameObject tinted = GameObject.Find("Tint");
		// Two vertices; the one at Vector3.up is expected to take the tint's colour with the alpha
		// tween's 0.5.
		var mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up }, colors = new Color[2] };
		tinted.GetComponent<XGradient>().ModifyMesh(mesh);
		AssertNear(new Color(1, 0.5f, 0.5f, 0.5f), mesh.colors[1]);
		var vh = new VertexHelper();
		// One triangle of three vertices; stream[1], the vertex at Vector3.right, is the one
		// checked.
		vh.AddUIVertexTriangleStream(new List<UIVertex> { new UIVertex(), new UIVertex { position = Vector3.right }, new UIVertex() });
		tinted.GetComponent<XHGradient>().ModifyMesh(vh);
		var stream = new List<UIVertex>();
		vh.GetUIVertexStream(stream);
		AssertNear(new Color(1, 0.5f, 0.5f, 0.5f), stream[1].color);

		// A pause and resume carries on from where it stood.
		var pos = GameObject.Find("Pos").GetComponent<XTweenPosition>();
		pos.Pause();
		pos.Resume();
		EngineHost.Frame();
		// Pause and resume in the same frame, then one frame: x stays between 50 and 53, so it
		// moves on by at most a frame rather than starting again.
		Assert.InRange(pos.GetComponent<RectTransform>().anchoredPosition.x, 50f, 53f);

		// Once ends and switches itself off; Loop starts again; PingPong turns back.
		EngineHost.Frame(34);
		Assert.Equal(0f, GameObject.Find("Alpha").GetComponent<Image>().color.a);
		Assert.False(GameObject.Find("Alpha").GetComponent<XTweenAlpha>().enabled);
		Assert.InRange(GameObject.Find("Pos").GetComponent<RectTransform>().anchoredPosition.x, 15f, 25f);
		Assert.InRange(GameObject.Find("Width").GetComponent<RectTransform>().sizeDelta.x, 250f, 270f);

		// The blink ran its one on-off pair and rests visible.
		Assert.True(GameObject.Find("Blink").GetComponent<Text>().enabled);
		Assert.False(GameObject.Find("Blink").GetComponent<XTweenBlink>().playing);
	}

	static void AssertNear(Color expected, Color actual)
	{
		// Sums the absolute differences over the four channels and allows under 0.02 in all; the
		// message shows the actual colour.
		Assert.True(Mathf.Abs(expected.r - actual.r) + Mathf.Abs(expected.g - actual.g) + Mathf.Abs(expected.b - actual.b) + Mathf.Abs(expected.a - actual.a) < 0.02f, actual.ToString());
	}

	[Fact]
	public void AssetsAreLentByNameAndPoolsLendAndTakeBackTheirObjects()
	{
		// 4410 samples at 44100 Hz last 0.1 s each.
		AudioClip a = AudioClip.Create("a", 4410, 1, 44100, false), b = AudioClip.Create("b", 4410, 1, 44100, false);
		var red = new Material(Shader.Find("Standard"));
		var crate = new GameObject("Crate");
		EngineHost.Build(() =>
		{
			var assets = new GameObject("Assets").AddComponent<AssetManager>();
			// The prefab is a live scene object; SpawnPrefab is expected to return a copy placed
			// at the given position.
			assets.Assets = new[] { new AssetManager.Asset { Id = "Crate", Prefab = crate } };
			assets.Materials = new[] { new AssetManager.AssetMaterial { Id = "Red", Material = red } };
			assets.AudioAssets = new[] { new AssetManager.AssetAudio { Id = "Beep", SequentialPlayback = true, Clips = new[] { a, b } } };
		});
		EngineHost.Frame();
		GameObject spawned = AssetManager.SpawnPrefab("Crate", new Vector3(1, 2, 3));
		Assert.NotSame(crate, spawned);
		Assert.Equal(new Vector3(1, 2, 3), spawned.transform.position);
		Assert.Same(red, AssetManager.GetMaterial("Red"));
		// An unknown id gives null.
		Assert.Null(AssetManager.SpawnPrefab("Nothing"));
		GameObject beep = AssetManager.PlayAudio("Beep");
		AssetManager.PlayAudio("Beep");
		AssetManager.PlayAudio("Beep");
		// SequentialPlayback plays the clips in turn and wraps: a, b, a.
		Assert.Equal(new[] { a, b, a }, AudioSource.PlayedClips);
		// After six frames the 0.1 s clip is over, and the object PlayAudio returned has been
		// destroyed.
		EngineHost.Frame(6);
		Assert.False(beep);

		// Initialize runs before any pool is created.
		PoolManager.Initialize();
		PoolData pool = PoolManager.CreatePool("Bullet", new GameObject("Bullet"), 2);
		Assert.True(PoolManager.HasPool("Bullet"));
		GameObject first = PoolManager.GetObject("Bullet"), second = PoolManager.GetObject("Bullet");
		Assert.True(first.activeInHierarchy && second.activeInHierarchy);
		// Objects on loan have no parent.
		Assert.Null(first.transform.parent);

		// Full, the pool takes back its oldest object and lends it again; it grows when allowed.
		// Each object is listed as lent once.
		Assert.Same(first, PoolManager.GetObject("Bullet"));
		Assert.Equal(new[] { second, first }, pool.ActiveObjects);
		pool.CanGrow = true;
		// The collider marks first, so a third object without it must be a new instance.
		first.AddComponent<BoxCollider>();
		GameObject third = PoolManager.GetObject("Bullet");
		Assert.Null(third.GetComponent<BoxCollider>());
		Assert.NotSame(first, third);
		Assert.NotSame(second, third);
		Assert.Equal(new[] { second, first, third }, pool.ActiveObjects);

		// A returned object is switched off, put back under PoolRoot and lent out again on the
		// next GetObject.
		PoolManager.ReturnObject("Bullet", second);
		Assert.False(second.activeInHierarchy);
		Assert.Same(pool.PoolRoot.transform, second.transform.parent);
		Assert.Same(second, PoolManager.GetObject("Bullet"));
		// Returned to a pool that doesn't exist, the object is expected to be destroyed by the
		// next frame; asking that pool for an object gives null.
		PoolManager.ReturnObject("Nothing", third);
		EngineHost.Frame();
		Assert.False(third);
		Assert.Null(PoolManager.GetObject("Nothing"));
	}
}
