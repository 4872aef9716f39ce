// The start: does Unity's part for the game's scripts. It registers the menu (scene 0) and a level (scene 1),
// built from the game's components with the values their scene would hold, loads the menu, runs the loop and
// plays one run as a player's touches would. What the game logs goes to the console.
using System;
using System.IO;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each process gets its own folder under the temp path, so saved data from earlier runs or
// parallel runs is not shared; a run that ends with exit code 0 deletes it again.
Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-play-" + Environment.ProcessId);

EngineHost.RegisterScene(0, "Menu", () =>
{
	new GameObject("AdHandler").AddComponent<AdHandler>().AdAppId = "1000";
	var assets = new GameObject("AssetManager").AddComponent<AssetManager>();
	assets.Assets = new AssetManager.Asset[0];
	assets.Materials = new AssetManager.AssetMaterial[0];
	// The click sound is 4410 samples at 44100 Hz on one channel, so the clip is 0.1 s long.
	assets.AudioAssets = new[] { new AssetManager.AssetAudio { Id = StringTable.GetClickSoundName(), Clips = new[] { AudioClip.Create("click", 4410, 1, 44100, false) } } };

	var canvas = new GameObject("Canvas");
	canvas.AddComponent<NavigationManager>();
	// Only the main menu page starts active; the levels and settings pages are turned on by the
	// buttons' navigation targets.
	GameObject main = Page(canvas, "MainMenu", StringTable.GetStartObjectKey(), true);
	Goto(main, "PlayButton", StringTable.GetCurrentObjectKey(), "Levels");
	Goto(main, "SettingsButton", StringTable.GetCurrentObjectKey(), "Settings");

	GameObject levels = Page(canvas, "LevelsPage", "Levels", false);
	// Tapping this button tags the level as "City" and loads scene 1, the level registered below.
	GameObject level1 = Child(levels, "Level1Button");
	level1.AddComponent<LevelTag>().LevelName = "City";
	var load = level1.AddComponent<LoadLevelOnDown>();
	load.TargetScene = 1;
	load.GameStateOnLoad = 1;

	GameObject settings = Page(canvas, "SettingsPage", "Settings", false);
	Goto(settings, "BackButton", "", "");
	// With wholeNumbers set, the slider moves in steps from the default minimum of 0 up to 5.
	Slider quality = Child(settings, "QualitySlider").AddComponent<Slider>();
	quality.maxValue = 5;
	quality.wholeNumbers = true;
	quality.gameObject.AddComponent<QualitySlider>();
	var treesOn = Child(settings, "TreesToggle").AddComponent<Toggle>().gameObject.AddComponent<PrefToggle>();
	treesOn.PrefKey = "DrawTrees";
	treesOn.DefaultOn = true;
	Slider trees = Child(settings, "TreeQualitySlider").AddComponent<Slider>();
	trees.maxValue = 200;
	// The tree slider starts at 150 out of 200.
	trees.value = 150;
	trees.gameObject.AddComponent<PrefSlider>().PrefKey = "TreeQuality";
});

EngineHost.RegisterScene(1, "Level", () =>
{
	// GameManager wakes first, as the scripts' order puts it: its Awake clears the GUI ids and input.
	var manager = new GameObject("GameManager").AddComponent<GameManager>();
	var hud = new GameObject("HUD");
	manager.LevelIndex = 1;
	manager.PauseObjects = new[] { hud };
	new GameObject("Terrain").AddComponent<Terrain>();
	new GameObject("PlayerStart").transform.position = new Vector3(0, 0.5f, -10);
	var ground = new GameObject("Ground");
	ground.transform.position = new Vector3(0, -0.5f, 0);
	// The box is centred half a metre below the origin and is 1 m tall, so its top face lies at y
	// = 0 and covers 200 × 200 m.
	ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
	// The player's car on four wheel colliders, with its nitro; no contact solver holds it up, so no gravity.
	var car = new GameObject("PlayerCar", typeof(Rigidbody)) { tag = Tags.PLAYER };
	car.AddComponent<BoxCollider>().size = new Vector3(1.8f, 1, 4);
	var body = car.GetComponent<Rigidbody>();
	body.mass = 1000;
	body.useGravity = false;
	var wheels = new SimpleLand.Wheel[4];
	for (int i = 0; i < 4; i++)
	{
		// Even indices sit on the left (x = -0.8) and the first two at the front (z = 1.2): wheel
		// 0 is (-0.8, 0, 1.2) and wheel 3 is (0.8, 0, -1.2). The two front wheels steer.
		Vector3 at = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0, i < 2 ? 1.2f : -1.2f);
		wheels[i].Collider = Child(car, "Wheel" + i).AddComponent<WheelCollider>();
		wheels[i].Collider.transform.localPosition = at;
		wheels[i].Visual = Child(car, "Visual" + i).transform;
		wheels[i].Visual.localPosition = at;
		wheels[i].Steers = i < 2;
	}
	car.AddComponent<CarWheelController>().Wheels = wheels;
	Child(car, "Nitro").AddComponent<Nitro>();

	var ui = new GameObject("UI");
	Child(ui, "PauseButton").AddComponent<GGUI_Button>().WidgetName = "Pause";
	var throttle = Child(ui, "ThrottlePedal").AddComponent<CrossAxis>();
	throttle.AxisName = StringTable.GetText272();
	throttle.PressedValue = 1;
	Child(ui, "NitroButton").AddComponent<GGUI_Switch>().WidgetName = "nitro";
	var quests = Child(ui, "Quests").AddComponent<QuestUI>();
	GameObject line = Child(quests.gameObject, "GoalLine");
	line.AddComponent<QU_Text>().Items = new QuestUI.uiitem[0];
	quests.Items = new[] { new QuestUI.uiitem { ItemName = "Goal", Root = line, Label = line.GetComponent<Text>() } };
	GameObject complete = Child(ui, "CompletePanel");
	Child(complete, "ExitButton").AddComponent<ExitAppOnClick>();
	// The panel starts inactive. The drive loop below waits for it to become active, because
	// GameObject.Find returns only active objects.
	complete.SetActive(false);
	GameObject timeUp = Child(ui, "TimeUp");
	timeUp.SetActive(false);

	var levels = new GameObject("LevelManager").AddComponent<LevelManager>();
	levels.QuestUI = quests;
	levels.CompletePanel = complete;
	levels.FinishObject = timeUp;
	levels.AlertText = Child(hud, "Timer").AddComponent<Text>();
	var goal = new LevelManager.TQuest { Title = "Goal", Description = "Reach the goal: {0}", Amount = 1 };
	levels.LevelQuests = new[] { new LevelManager.LQuest { Quests = new[] { goal } } };
	GameObject level = Child(levels.gameObject, "Level1");
	GameObject trigger = Child(level, "Goal");
	trigger.transform.position = new Vector3(0, 0, 10);
	trigger.AddComponent<BoxCollider>().isTrigger = true;
	trigger.AddComponent<TriggerTask>();
	Child(level, "Timer").AddComponent<TimerTask>().Remaining = 60;
	// The level's tasks start inactive along with their parent.
	level.SetActive(false);
});

SceneManager.LoadScene(0);
// A few frames let the menu's components start before the first tap.
EngineHost.Frame(3);
// The taps follow the menu's path: open settings, flip the trees toggle, go back, open the levels
// page, then load the level. Each tap gets two frames so its page change or scene load can take
// effect before the next lookup.
foreach (string name in new[] { "SettingsButton", "TreesToggle", "BackButton", "PlayButton", "Level1Button" })
{
	Debug.Log("[play] tap " + name);
	EventSystem.Click(GameObject.Find(name), Vector2.zero);
	EngineHost.Frame(2);
}
// The level's state after the menu taps: the active scene's name, the Terrain's tree-drawing flag
// and the goal line's text.
Debug.Log("[play] scene " + SceneManager.GetActiveScene().name + ", trees drawn: " + UnityEngine.Object.FindObjectOfType<Terrain>().drawTreesAndFoliage
	+ ", quest: " + GameObject.Find("GoalLine").GetComponent<Text>().text);

Debug.Log("[play] tap PauseButton twice");
EventSystem.Click(GameObject.Find("PauseButton"), Vector2.zero);
EngineHost.Frame();
EventSystem.Click(GameObject.Find("PauseButton"), Vector2.zero);
EngineHost.Frame();

Debug.Log("[play] hold the throttle pedal, tap nitro: the car drives to the goal");
// The pointer is pressed and never released, so the pedal stays held for the whole drive.
EventSystem.PointerDown(GameObject.Find("ThrottlePedal"), Vector2.zero);
EventSystem.Click(GameObject.Find("NitroButton"), Vector2.zero, 1);
// The loop runs at most 500 frames and stops at the first frame on which the complete panel is
// active.
for (int i = 0; i < 500 && !GameObject.Find("CompletePanel"); i++)
	EngineHost.Frame();
if (!GameObject.Find("CompletePanel"))
{
	Debug.LogError("[play] the level did not complete");
	return 1;
}
// PlayerPrefs.GetInt returns 0 for a key that was never saved.
Debug.Log("[play] level complete at " + Time.time.ToString("0.00") + " s; unlock key " + PlayerPrefs.GetInt(LevelSelector.levelCategory + "Complete2"));

Debug.Log("[play] tap ExitButton");
EventSystem.Click(GameObject.Find("ExitButton"), Vector2.zero);
EngineHost.Run(100);
if (Directory.Exists(Application.persistentDataPath))
	Directory.Delete(Application.persistentDataPath, true);
return 0;

// Passing false keeps the child's local transform at its default values, so the child sits at its
// parent's origin.
static GameObject Child(GameObject parent, string name)
{
	var go = new GameObject(name);
	go.transform.SetParent(parent.transform, false);
	return go;
}

// The key names the page for the navigation buttons, which refer to pages by their keys.
static GameObject Page(GameObject canvas, string name, string key, bool active)
{
	GameObject page = Child(canvas, name);
	page.AddComponent<NavigationObject>().Key = key;
	page.SetActive(active);
	return page;
}

// The button names one page to close and one page to open.
static void Goto(GameObject page, string name, string close, string open)
{
	var go = Child(page, name).AddComponent<NGotoObject>();
	go.CloseTargetName = close;
	go.OpenTargetName = open;
}
