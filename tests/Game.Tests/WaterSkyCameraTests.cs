/*
 * Drives water, sky, lighting and camera-control components through the engine host, building
 * small scenes in EngineHost.Build and stepping them frame by frame. The static helpers build
 * water planes with two caustic projectors, an underwater camera rig, camera-follow rigs and
 * vehicles, ten-second audio clips and linear curves. Other helpers press or hold keys through the
 * host's Input for a set number of frames. Expected numbers derive from a 0.02 s frame step, the
 * same step the MultiCam check uses to add one frame of car travel. Shader property and key names
 * are taken from StringTable entries, never written out.
 */
using System.Linq;
using App.Strings;
using UnityEngine;
using UnityStandardAssets.Utility;
using UnityStandardAssets.Water;
using Xunit;
using Object = UnityEngine.Object;

public class WaterSkyCameraTests : EngineTest
{
	// A water plane of the given half size, with AQUAS' two caustic projectors under their hidden names.
	static GameObject WaterPlane(Vector3 position, float half)
	{
		var plane = new GameObject("Water");
		plane.transform.position = position;
		// Only the mesh bounds are set: a flat box 2 * half wide on x and z around the plane's
		// origin. The plane's extent is carried by these bounds alone.
		plane.AddComponent<MeshFilter>().sharedMesh = new Mesh { bounds = new Bounds(Vector3.zero, new Vector3(half * 2, 0, half * 2)) };
		plane.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("AQUAS"));
		// Tests later find the projectors again by these two StringTable names. Each projector
		// gets its own caustic material and two 1x1 frames at 10 frames per second.
		foreach (string name in new[] { StringTable.GetText18(), StringTable.GetText19() })
		{
			var projector = new GameObject(name);
			// With worldPositionStays false the local pose stays zero, so each projector sits at
			// the plane's origin.
			projector.transform.SetParent(plane.transform, false);
			projector.AddComponent<Projector>().material = new Material(Shader.Find("Caustics"));
			var caustics = projector.AddComponent<AQUAS_Caustics>();
			caustics.FramesPerSecond = 10;
			caustics.CausticTextures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		}
		return plane;
	}

	static AudioClip Clip(string name)
	{
		// 441000 samples on one channel at 44100 Hz make a ten-second clip, not streamed.
		return AudioClip.Create(name, 441000, 1, 44100, false);
	}

	// The AQUAS underwater rig on a main camera: image effects and splash on the camera, the lens
	// effects (with its bubble sound) under it, the lens and caustics overlays, bubble templates on a shelf.
	static AQUAS_LensEffects LensRig(params GameObject[] planes)
	{
		var camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Bloom>();
		camera.AddComponent<GlobalFog>();
		// Blur, vignette and noise start disabled. The dive test expects blur and noise on
		// underwater and blur off again after surfacing.
		camera.AddComponent<BlurOptimized>().enabled = false;
		camera.AddComponent<VignetteAndChromaticAberration>().enabled = false;
		camera.AddComponent<NoiseAndGrain>().enabled = false;
		camera.AddComponent<SunShafts>();
		camera.AddComponent<AudioSource>();
		// The lens component sits on a child of the camera with its own audio source, which is
		// expected to play underwater.
		var rig = new GameObject("UnderwaterEffects");
		rig.transform.SetParent(camera.transform, false);
		rig.AddComponent<AudioSource>();
		var lens = rig.AddComponent<AQUAS_LensEffects>();
		// The lens and caustics overlays stand free of the camera. Only the caustics object has a
		// renderer, and its material carries the wetness value read after surfacing.
		var lensObject = new GameObject("Lens");
		lensObject.AddComponent<AudioSource>();
		var causticsObject = new GameObject("Caustics");
		causticsObject.AddComponent<AudioSource>();
		causticsObject.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Lens"));

		var shelf = new GameObject("Prefabs");
		// The shelf is inactive, so the templates under it get no updates. FindObjectOfType skips
		// inactive objects, so a bubble the dive test finds is a spawned one, not this template.
		shelf.SetActive(false);
		var small = new GameObject("SmallBubble");
		small.transform.SetParent(shelf.transform, false);
		small.AddComponent<AQUAS_SmallBubbleBehaviour>();
		var big = new GameObject("Bubble");
		big.transform.SetParent(shelf.transform, false);
		big.AddComponent<SkinnedMeshRenderer>();
		// The big bubble template spawns the small one and has a MorphCycleDuration of 1. It is
		// handed to the lens through the SunObject slot.
		big.AddComponent<AQUAS_BubbleBehaviour>().BubblePrefab = small;
		big.AddComponent<AQUAS_BubbleMorph>().MorphCycleDuration = 1;

		lens.gameObjects.CameraObject = camera;
		lens.gameObjects.LensObject = lensObject;
		lens.gameObjects.CausticsObject = causticsObject;
		lens.gameObjects.SunObject = big;
		lens.gameObjects.Waterplanes.AddRange(planes);
		lens.underWaterParameters.TintColor = Color.blue;
		// The clips go in the order bubbles, splash, ambient. The expected underwater depthOffset
		// of 4 matches the caustic intensity set two lines below.
		lens.audioSettings.Clips = new[] { Clip("bubbles"), Clip("splash"), Clip("ambient") };
		lens.wetLens.LensTextures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		lens.wetLens.DropTextures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		lens.causticSettings.Intensity = 4;
		lens.bubbleSpawnCriteria.BigBubbleMinCount = 3;
		lens.bubbleSpawnCriteria.BigBubbleMaxCount = 6;
		return lens;
	}

	// Job 1: diving switches fog, effects, sounds, caustics and the water's underwater values; bubbles
	// rise, shed small bubbles and morph; surfacing restores the scene and the lens dries over time.
	[Fact]
	public void DivingSwitchesToUnderwaterAndTheLensStaysWetAfterSurfacing()
	{
		AQUAS_LensEffects lens = null;
		GameObject water = null;
		EngineHost.Build(() =>
		{
			water = WaterPlane(Vector3.zero, 10);
			lens = LensRig(water);
			lens.gameObjects.CameraObject.transform.position = new Vector3(0, 5, 0);
		});
		GameObject camera = lens.gameObjects.CameraObject;
		// Reading Renderer.material here makes the renderer hold its own instance. Later reads and
		// writes through either material property then reach this same object.
		Material waterMat = water.GetComponent<Renderer>().material;
		Projector projector = water.transform.Find(StringTable.GetText18()).GetComponent<Projector>();
		EngineHost.Frame(2);
		Assert.False(lens.IsUnderwater);
		Assert.False(RenderSettings.fog);
		Assert.False(camera.GetComponent<BlurOptimized>().enabled);

		// (2, -3, 2) is below the surface and inside the 20 x 20 footprint, so a single frame
		// switches everything to underwater.
		camera.transform.position = new Vector3(2, -3, 2);
		EngineHost.Frame();
		Assert.True(lens.IsUnderwater);
		Assert.True(RenderSettings.fog);
		// Fog takes density 0.1 and the tint set in LensRig, and bloom rises to 7. The camera's
		// own audio is disabled while the rig's and the lens object's sources play. The water
		// value from entry 14 becomes 1, and the projector value from entry 13 becomes 0.2.
		Assert.Equal(0.1f, RenderSettings.fogDensity);
		Assert.Equal(Color.blue, RenderSettings.fogColor);
		Assert.Equal(7f, camera.GetComponent<Bloom>().bloomIntensity);
		Assert.True(camera.GetComponent<BlurOptimized>().enabled && camera.GetComponent<NoiseAndGrain>().enabled);
		Assert.True(lens.gameObjects.LensObject.activeSelf);
		Assert.False(lens.gameObjects.CausticsObject.activeSelf);
		Assert.True(lens.GetComponent<AudioSource>().isPlaying && lens.gameObjects.LensObject.GetComponent<AudioSource>().isPlaying);
		Assert.False(camera.GetComponent<AudioSource>().enabled);
		Assert.Equal(1f, waterMat.GetFloat(StringTable.GetText14()));
		Assert.Equal(0.2f, projector.material.GetFloat(StringTable.GetText13()));
		Assert.Equal(4f, projector.GetComponent<AQUAS_Caustics>().depthOffset);

		// After ten more frames a bubble exists. One frame later it must be higher and further
		// into its blend shape, and small bubbles must have been shed.
		EngineHost.Frame(10);
		AQUAS_BubbleBehaviour bubble = Object.FindObjectOfType<AQUAS_BubbleBehaviour>();
		float height = bubble.transform.position.y;
		float weight = bubble.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0);
		EngineHost.Frame();
		Assert.True(bubble.transform.position.y > height);
		Assert.True(bubble.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0) > weight);
		Assert.NotEmpty(Object.FindObjectsOfType<AQUAS_SmallBubbleBehaviour>());

		// At y = 1 the camera is above the surface, so bloom drops to 0.5 and the water values
		// return to 0 and 0.6. The caustics overlay's audio plays, and the lens starts fully wet
		// at 1 with vignette 0.75.
		camera.transform.position = new Vector3(2, 1, 2);
		EngineHost.Frame();
		Assert.False(lens.IsUnderwater);
		Assert.False(RenderSettings.fog);
		Assert.Equal(0.5f, camera.GetComponent<Bloom>().bloomIntensity);
		Assert.False(camera.GetComponent<BlurOptimized>().enabled);
		Assert.Equal(0f, waterMat.GetFloat(StringTable.GetText14()));
		Assert.Equal(0.6f, projector.material.GetFloat(StringTable.GetText13()));
		Assert.True(lens.gameObjects.CausticsObject.GetComponent<AudioSource>().isPlaying);
		Assert.False(lens.GetComponent<AudioSource>().isPlaying);
		Material lensMat = lens.gameObjects.CausticsObject.GetComponent<Renderer>().material;
		Assert.Equal(1f, lensMat.GetFloat(StringTable.GetText11()));
		Assert.Equal(0.75f, camera.GetComponent<VignetteAndChromaticAberration>().intensity);
		EngineHost.Frame();
		Assert.Empty(Object.FindObjectsOfType<AQUAS_BubbleBehaviour>());

		// 80 frames (1.6 s) leave the lens partly wet, between 0.4 and 0.8. 50 more frames (1 s)
		// dry it and the vignette to exactly 0.
		EngineHost.Frame(80);
		Assert.InRange(lensMat.GetFloat(StringTable.GetText11()), 0.4f, 0.8f);
		EngineHost.Frame(50);
		Assert.Equal(0f, lensMat.GetFloat(StringTable.GetText11()));
		Assert.Equal(0f, camera.GetComponent<VignetteAndChromaticAberration>().intensity);
	}

	// With several planes, a camera that starts under the second one gives that plane, not the first,
	// the underwater values, in both footprint modes (round and auto-setup squares).
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheUnderwaterValuesGoToThePlaneTheCameraIsUnder(bool autoSetup)
	{
		GameObject first = null, second = null;
		EngineHost.Build(() =>
		{
			first = WaterPlane(Vector3.zero, 10);
			second = WaterPlane(new Vector3(50, 2, 0), 10);
			AQUAS_LensEffects lens = LensRig(first, second);
			lens.gameObjects.AutoSetup = autoSetup;
			// (52, 0, 1) is 2 below the second plane and offset (2, 1) from its centre. That is
			// inside a round footprint (distance about 2.24) and inside a square one (both offsets
			// within 10). It is level with the first plane's surface but 42 units beyond its edge
			// on x.
			lens.gameObjects.CameraObject.transform.position = new Vector3(52, 0, 1);
		});
		EngineHost.Frame();
		// Only the second plane gets underwater values. On the first, the water value stays 0 and
		// its other projector, found by entry 19, reads 0.
		Assert.Equal(1f, second.GetComponent<Renderer>().material.GetFloat(StringTable.GetText14()));
		Assert.Equal(0f, first.GetComponent<Renderer>().material.GetFloat(StringTable.GetText14()));
		Assert.Equal(0.2f, second.transform.Find(StringTable.GetText18()).GetComponent<Projector>().material.GetFloat(StringTable.GetText13()));
		Assert.Equal(0f, first.transform.Find(StringTable.GetText19()).GetComponent<Projector>().material.GetFloat(StringTable.GetText13()));
	}

	// Job 1, underwat: below the scene's WaterLevel the camera gets underwater fog, a short view, no
	// shadows, the ocean sound and its effects object; above it the scene's own values come back.
	[Fact]
	public void UnderwatSwitchesFogAndSoundAtTheWaterLevel()
	{
		Camera camera = null;
		GameObject effects = null;
		Light sun = null;
		EngineHost.Build(() =>
		{
			// StartWaterLevel 3 becomes the static CurrentWaterLevel after the first frame.
			new GameObject("Water").AddComponent<WaterLevel>().StartWaterLevel = 3;
			sun = new GameObject("Sun").AddComponent<Light>();
			// The sun starts with hard shadows, yet surfacing is expected to give Soft, not the
			// light's earlier setting.
			sun.shadows = LightShadows.Hard;
			effects = new GameObject("Effects");
			camera = new GameObject("Camera").AddComponent<Camera>();
			camera.transform.position = new Vector3(0, 10, 0);
			camera.gameObject.AddComponent<AudioSource>().clip = Clip("ocean");
			camera.gameObject.AddComponent<underwat>().UnderwaterEffects = effects;
		});
		EngineHost.Frame();
		Assert.Equal(3f, WaterLevel.CurrentWaterLevel);
		Assert.False(RenderSettings.fog || effects.activeSelf);

		// At y = 2 the camera is below level 3. Fog density becomes 0.0071, the clear flags a
		// solid colour and the far plane 600. Sun shadows turn off, the ocean clip plays and the
		// effects object shows.
		camera.transform.position = new Vector3(0, 2, 0);
		EngineHost.Frame();
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.0071f, RenderSettings.fogDensity);
		Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
		Assert.Equal(600f, camera.farClipPlane);
		Assert.Equal(LightShadows.None, sun.shadows);
		Assert.True(camera.GetComponent<AudioSource>().isPlaying && effects.activeSelf);

		// At y = 4, above the level, the fog turns off with density 0.01 and the skybox returns.
		// The far plane goes back to 1000, and the effects and sound stop.
		camera.transform.position = new Vector3(0, 4, 0);
		EngineHost.Frame();
		Assert.False(RenderSettings.fog || effects.activeSelf || camera.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0.01f, RenderSettings.fogDensity);
		Assert.Equal(CameraClearFlags.Skybox, camera.clearFlags);
		Assert.Equal(1000f, camera.farClipPlane);
		Assert.Equal(LightShadows.Soft, sun.shadows);
	}

	// Job 2: Displace (and GerstnerDisplace through it) turns the water's displacement keyword on while
	// enabled and off when disabled; ChangeWaterKeys puts the material of the pressed key on the water.
	[Fact]
	public void DisplaceSwitchesTheKeywordAndKeysChangeTheWaterMaterial()
	{
		Displace displace = null;
		ChangeWaterKeys keys = null;
		EngineHost.Build(() =>
		{
			var water = new GameObject("Water");
			// Only GerstnerDisplace is added. The WaterBase and keyword state asserted below are
			// already in place when Build returns, before any frame.
			displace = water.AddComponent<GerstnerDisplace>();
			water.AddComponent<MeshRenderer>();
			keys = new GameObject("Keys").AddComponent<ChangeWaterKeys>();
			keys.WaterObject = water;
			keys.FirstWaterMaterial = new Material(Shader.Find("A"));
			keys.SecondWaterMaterial = new Material(Shader.Find("B"));
			keys.ThirdWaterMaterial = new Material(Shader.Find("C"));
			keys.FourthWaterMaterial = new Material(Shader.Find("D"));
		});
		Assert.NotNull(displace.GetComponent<WaterBase>());
		Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
		Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
		// Disabling the component flips both keywords at once, without a frame.
		displace.enabled = false;
		Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
		Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));

		Renderer renderer = keys.WaterObject.GetComponent<Renderer>();
		// Entry 2's key puts the third material on the water, and entry 3's key the fourth.
		Press(StringTable.GetText2());
		Assert.Same(keys.ThirdWaterMaterial, renderer.sharedMaterial);
		Press(StringTable.GetText3());
		Assert.Same(keys.FourthWaterMaterial, renderer.sharedMaterial);
	}

	// Presses and releases the key of that one-letter name (Unity's KeyCode of a letter is its lower case).
	static void Press(string keyName)
	{
		// Single throws unless the name is exactly one character.
		var key = (KeyCode)char.ToLowerInvariant(keyName.Single());
		// The key is down for one frame and up for the next, so the component sees both the press
		// and the release.
		Input.SetKey(key, true);
		EngineHost.Frame();
		Input.SetKey(key, false);
		EngineHost.Frame();
	}

	static AnimationCurve Linear()
	{
		// Keys (0, 0) and (1, 1) with tangents of 1 make the curve y = x on [0, 1].
		return new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
	}

	/// <summary>
	/// Holds the key for the given number of frames, then runs one frame with it released.
	/// </summary>
	static void Hold(KeyCode key, int frames)
	{
		Input.SetKey(key, true);
		EngineHost.Frame(frames);
		Input.SetKey(key, false);
		EngineHost.Frame();
	}

	// Job 3: the arrow keys move AmbientControllerExample's time of day and the sun, ambience, shadows
	// and night fog follow, a right click zooms; HorizonControllerExample edits the sky materials from
	// keys and buttons; FadeInPixelLights dims its light with the camera's distance.
	[Fact]
	public void TimeOfDayHorizonKeysAndButtonsAndLightFadeChangeTheSky()
	{
		AmbientControllerExample ambient = null;
		HorizonControllerExample horizon = null;
		Material fogged = null, sky = null;
		Light sun = null, fading = null;
		Camera camera = null;
		UnityEngine.UI.Button glowButton = null;
		EngineHost.Build(() =>
		{
			sun = new GameObject("Sunlight").AddComponent<Light>();
			// The sun sits under a parent named Light. The camera ends up at local z = -100 under
			// AutoSpin and Pivot.
			sun.transform.SetParent(new GameObject("Light").transform, false);
			ambient = new GameObject("Controller").AddComponent<AmbientControllerExample>();
			var spin = new GameObject("AutoSpin").transform;
			spin.SetParent(ambient.transform, false);
			var pivot = new GameObject("Pivot").transform;
			pivot.SetParent(spin, false);
			camera = new GameObject("Camera").AddComponent<Camera>();
			camera.tag = "MainCamera";
			camera.transform.SetParent(pivot, false);
			camera.transform.localPosition = new Vector3(0, 0, -100);
			ambient.EnvironmentRoot = new GameObject("Environment");
			ambient.TimeStepSpeed = 1;
			ambient.SunAngleCurve = ambient.SunIntensityCurve = ambient.SkyBlendCurveA = ambient.SkyBlendCurveB = Linear();
			ambient.AmbientIntensityCurve = ambient.ShadowDistanceCurve = Linear();
			ambient.SunColorGradient = new Gradient();
			// Red at 0 and white at 0.5 give (1, 0.5, 0.5) at 0.25, the sun colour expected after
			// the first frame.
			ambient.SunColorGradient.SetKeys(new[] { new GradientColorKey(Color.red, 0f), new GradientColorKey(Color.white, 0.5f) }, new GradientAlphaKey[0]);
			ambient.FogColorGradient = new Gradient();
			ambient.SkyMaterial = new Material(Shader.Find("Sky"));
			fogged = new Material(Shader.Find("Lit"));
			fogged.SetColor("_FogColor", Color.black);
			ambient.ControlledMaterials = new[] { fogged };
			ambient.HighlightColor = Color.red;

			sky = new Material(Shader.Find("Horizon"));
			sky.SetVector(StringTable.GetText284(), new Vector4(10000, 10000, 0, 0));
			sky.SetFloat(StringTable.GetText294(), 100);
			sky.SetFloat(StringTable.GetText291(), 0.5f);
			horizon = new GameObject("Horizon").AddComponent<HorizonControllerExample>();
			horizon.Materials = new[] { sky };
			horizon.LinkedMaterial = new Material(Shader.Find("Linked"));
			// The linked material starts at 0 and is expected to take the sky's 0.5 after the
			// first frame.
			horizon.LinkedMaterial.SetFloat(StringTable.GetText291(), 0);
			horizon.HorizonOverlay = new GameObject("Overlay");
			horizon.MarkerObject = new GameObject("Marker");
			horizon.ActiveIndicator = new GameObject("Active");
			horizon.InactiveIndicator = new GameObject("Inactive");
			horizon.MoveSpeed = 1000;
			horizon.KeyboardEnabled = true;
			glowButton = new GameObject("Glow").AddComponent<UnityEngine.UI.Button>();
			glowButton.onClick.AddListener(horizon.IncrementGlow);

			fading = new GameObject("Lamp").AddComponent<Light>();
			fading.gameObject.AddComponent<FadeInPixelLights>();
		});
		EngineHost.Frame();
		Assert.Equal(22.5f, sun.transform.localEulerAngles.x, 3);
		Assert.Equal(0.25f, sun.intensity, 3);
		Assert.Equal(new Color(1f, 0.5f, 0.5f, 1f), sun.color);
		Assert.Equal(1500f, QualitySettings.shadowDistance, 1);
		Assert.Equal(0.5f, horizon.LinkedMaterial.GetFloat(StringTable.GetText291()));
		Assert.Equal(70f, ambient.transform.Find("AutoSpin").position.y);

		// Ten frames of up arrow at TimeStepSpeed 1 move 10 * 0.02 = 0.2, taking the sun intensity
		// from 0.25 to 0.45 and the ambient with it. Twenty frames down move 0.4, to 0.05, where
		// the controlled fog colour switches from black to the red highlight.
		Hold(KeyCode.UpArrow, 10);
		Assert.Equal(0.45f, sun.intensity, 3);
		Assert.Equal(0.45f, RenderSettings.ambientIntensity, 3);
		Assert.Equal(Color.black, fogged.GetColor("_FogColor"));
		Hold(KeyCode.DownArrow, 20);
		Assert.Equal(0.05f, sun.intensity, 3);
		Assert.Equal(Color.red, fogged.GetColor("_FogColor"));

		// A right click held for one frame, followed by 30 frames, zooms to a 20° field of view
		// with the camera pulled in to its pivot.
		Input.SetMouseButton(1, true);
		EngineHost.Frame();
		Input.SetMouseButton(1, false);
		EngineHost.Frame(30);
		Assert.Equal(20f, camera.fieldOfView);
		Assert.Equal(Vector3.zero, camera.transform.localPosition);

		Assert.True(horizon.MarkerObject.activeSelf);
		// Holding E for 10 frames raises entry 294 from 100 to 160 and hides the marker. 40 frames
		// of Q would pass below 0, but the value stops at 0 and the inactive indicator shows.
		Hold(KeyCode.E, 10);
		Assert.Equal(160f, sky.GetFloat(StringTable.GetText294()), 2);
		Assert.False(horizon.MarkerObject.activeSelf);
		Hold(KeyCode.Q, 40);
		Assert.Equal(0f, sky.GetFloat(StringTable.GetText294()));
		Assert.True(horizon.InactiveIndicator.activeSelf && !horizon.ActiveIndicator.activeSelf);
		// One frame of X grows the vector from 10000 to 10240. R restores 100 and 10000 and brings
		// back the marker and the active indicator.
		Hold(KeyCode.X, 1);
		Assert.Equal(new Vector4(10240, 10240, 0, 0), sky.GetVector(StringTable.GetText284()));
		Hold(KeyCode.R, 1);
		Assert.Equal(100f, sky.GetFloat(StringTable.GetText294()));
		Assert.Equal(new Vector4(10000, 10000, 0, 0), sky.GetVector(StringTable.GetText284()));
		Assert.True(horizon.MarkerObject.activeSelf && horizon.ActiveIndicator.activeSelf);
		// One click of the glow button raises the linked value from 0.5 to 0.505.
		UnityEngine.EventSystems.EventSystem.Click(glowButton.gameObject, Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(0.505f, horizon.LinkedMaterial.GetFloat(StringTable.GetText291()), 4);

		// The light fades linearly between 50 and 80 units from the camera: 1 at 50, 0.5 at the
		// midpoint 65 and 0 at 80.
		foreach (var (distance, intensity) in new[] { (50f, 1f), (65f, 0.5f), (80f, 0f) })
		{
			fading.transform.position = camera.transform.position + new Vector3(distance, 0, 0);
			EngineHost.Frame();
			Assert.Equal(intensity, fading.intensity, 3);
		}
	}

	// A camera rig as the follow scripts want it: rig, pivot, offset, camera.
	static T Rig<T>(string name) where T : Component
	{
		var rig = new GameObject(name);
		var pivot = new GameObject("Pivot").transform;
		pivot.SetParent(rig.transform, false);
		var offset = new GameObject("Offset").transform;
		offset.SetParent(pivot, false);
		var camera = new GameObject("Camera").AddComponent<Camera>();
		camera.transform.SetParent(offset, false);
		camera.transform.localPosition = new Vector3(0, 3, -8);
		return rig.AddComponent<T>();
	}

	static Rigidbody Vehicle(string name, Vector3 position, Vector3 velocity)
	{
		// Gravity is off and the body faces along its velocity, so it keeps a straight course at a
		// constant heading.
		var body = new GameObject(name).AddComponent<Rigidbody>();
		body.useGravity = false;
		body.transform.position = position;
		body.transform.rotation = Quaternion.LookRotation(velocity);
		body.velocity = velocity;
		return body;
	}

	// Job 4: MultiCam chases the player above the water, drifts past it, steps through its CameraSettings
	// mounts on "cameraswitch" and back; it and VelocityFollow take the new player; SmoothFollow,
	// AxisFollow, RearLookAt and CopyForward follow their targets.
	[Fact]
	public void FollowCamerasTrackThePlayerAndMultiCamStepsThroughItsMounts()
	{
		// Static callbacks and the event outlive a test instance, so they are cleared before the
		// managers subscribe again.
		GameGUI.Callbacks.Clear();
		GameManager.PlayerChanged = null;
		Rigidbody car = null;
		Transform[] mounts = null;
		MultiCam multi = null;
		VelocityFollow velocityFollow = null;
		SmoothFollow smooth = null, late = null;
		AxisFollow axis = null;
		RearLookAt rear = null;
		CopyForward copy = null;
		EngineHost.Build(() =>
		{
			var manager = new GameObject("GameManager").AddComponent<GameManager>();
			// Water level 2 is the height at which MultiCam and SmoothFollow are expected to hold
			// while the car runs at y = 0.
			new GameObject("Water").AddComponent<WaterLevel>().StartWaterLevel = 2;
			// Velocity (10, 0, 17.32) is about 20 units per second at 30° from +z, since atan(10 /
			// 17.32) is 30°. That yaw is what the follow rigs must reach, checked between 10° and
			// 30.1°.
			car = Vehicle("Car", Vector3.zero, new Vector3(10, 0, 17.32f));
			manager.Player = car.gameObject;
			mounts = new[] { new GameObject("Mount0").transform, new GameObject("Mount1").transform };
			mounts[0].SetParent(car.transform, false);
			mounts[0].localPosition = new Vector3(0, 1, 2);
			mounts[1].SetParent(car.transform, false);
			mounts[1].localPosition = new Vector3(1, 0, -1);
			// Mount1 is turned half round, so the second mount looks backward. The camera must
			// copy both its position and its facing.
			mounts[1].localRotation = Quaternion.Euler(0, 180, 0);
			car.gameObject.AddComponent<CameraSettings>().FixedPoints = mounts;
			multi = Rig<MultiCam>("MultiCam");
			multi.GetComponentInChildren<Camera>().tag = "MainCamera";
			velocityFollow = Rig<VelocityFollow>("VelocityFollow");
			smooth = new GameObject("SmoothFollow").AddComponent<SmoothFollow>();
			smooth.m_Target = car.transform;
			late = new GameObject("LateFollow").AddComponent<SmoothFollow>();
			axis = new GameObject("AxisFollow").AddComponent<AxisFollow>();
			rear = new GameObject("Rear").AddComponent<RearLookAt>();
			rear.Target = car.transform;
			rear.Offset = new Vector3(0, 1, 0);
			copy = new GameObject("Copy").AddComponent<CopyForward>();
			copy.Target = car.transform;
			copy.IsFollowEnabled = true;
			copy.MaxHeight = 2;
		});
		Transform cam = multi.GetComponentInChildren<Camera>().transform;
		Vector3 camLocal = cam.localPosition;
		EngineHost.Frame();
		// The second SmoothFollow gets its target only after a frame, yet it must still end where
		// the first one does after 99 more frames (2 s in all).
		late.m_Target = car.transform;
		EngineHost.Frame(99);
		Vector3 carPos = car.transform.position;
		Assert.Equal(new Vector3(carPos.x, 2, carPos.z), multi.transform.position);
		Assert.InRange(multi.transform.eulerAngles.y, 10f, 30.1f);
		Assert.True(multi.transform.GetChild(0).GetChild(0).localPosition.z < -0.5f);
		Assert.Equal(carPos, velocityFollow.transform.position);
		Assert.InRange(velocityFollow.transform.eulerAngles.y, 10f, 30.1f);
		Assert.Equal(new Vector3(carPos.x, 2, carPos.z), smooth.transform.position);
		Assert.Equal(smooth.transform.position, late.transform.position);
		Assert.Equal(new Vector3(carPos.x, 450, carPos.z), axis.transform.position);
		Assert.True(Vector3.Angle(rear.transform.forward, -carPos + Vector3.up) < 0.1f);
		Assert.Equal(cam.rotation, copy.transform.rotation);
		Assert.Equal(0f, copy.transform.localPosition.y);
		// Raising the car to y = 4 is expected to lift CopyForward to local y 1.2, with its
		// MaxHeight of 2.
		car.transform.position = carPos = new Vector3(carPos.x, 4, carPos.z);
		EngineHost.Frame();
		Assert.Equal(1.2f, copy.transform.localPosition.y, 3);

		// The first switch gives a free view at the car's position plus StartOffset, advanced by
		// one frame of travel (velocity * 0.02) and aimed at the car. The next switches visit each
		// mount, and the last returns to the rig with the camera's original local position.
		GameGUI.Call("cameraswitch");
		carPos = car.transform.position;
		EngineHost.Frame();
		Assert.True(Vector3.Distance(carPos + multi.StartOffset + car.velocity * 0.02f, cam.position) < 0.01f);
		Assert.True(Vector3.Angle(cam.forward, car.transform.position - cam.position) < 0.1f);
		for (int i = 0; i < 2; i++)
		{
			GameGUI.Call("cameraswitch");
			EngineHost.Frame();
			Assert.True(Vector3.Distance(mounts[i].position, cam.position) < 0.001f);
			Assert.True(Vector3.Angle(mounts[i].forward, cam.forward) < 0.01f);
		}
		GameGUI.Call("cameraswitch");
		EngineHost.Frame();
		Assert.Equal(camLocal, cam.localPosition);
		Assert.Equal(car.transform.position.x, multi.transform.position.x, 3);

		// Changing the player makes MultiCam and VelocityFollow jump onto the boat within one
		// frame.
		Rigidbody boat = Vehicle("Boat", new Vector3(100, 5, 0), new Vector3(0, 0, 1));
		GameManager.SetPlayer(boat.gameObject);
		EngineHost.Frame();
		Assert.Equal(boat.transform.position, multi.transform.position);
		Assert.Equal(boat.transform.position, velocityFollow.transform.position);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Positions within 0.01 units count as equal, and the failure message shows both vectors.
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual);
	}

	// Job 5: MainCam zooms on the wheel, orbits on a middle-mouse drag, and its button steps to the
	// heading-following and look-only views; MouseOrbitImproved turns on a drag and flies on the keys.
	[Fact]
	public void ViewerCamerasOrbitZoomAndFly()
	{
		Transform target = null;
		MainCam main = null;
		MouseOrbitImproved orbit = null;
		EngineHost.Build(() =>
		{
			target = new GameObject("Model").transform;
			main = new GameObject("MainCam").AddComponent<MainCam>();
			main.target = target;
			orbit = new GameObject("Orbit").AddComponent<MouseOrbitImproved>();
			orbit.MoveSpeed = 5;
		});
		EngineHost.Frame();
		// MainCam starts 10 above and 25 behind its target at the origin.
		Near(new Vector3(0, 10, -25), main.transform.position);
		// One frame of wheel input at 1 moves the camera one unit closer, to z = -24.
		Input.SetAxis(StringTable.GetText152(), 1);
		EngineHost.Frame();
		Input.SetAxis(StringTable.GetText152(), 0);
		Near(new Vector3(0, 10, -24), main.transform.position);
		// Nine frames of middle-button drag at axis value 2 orbit the camera a quarter turn about
		// the target, to 90° of yaw.
		Input.SetKey(KeyCode.Mouse2, true);
		Input.SetAxis(StringTable.GetText151(), 2);
		EngineHost.Frame(9);
		Input.SetKey(KeyCode.Mouse2, false);
		Input.SetAxis(StringTable.GetText151(), 0);
		Near(Quaternion.Euler(0, 90, 0) * new Vector3(0, 10, -24), main.transform.position);

		target.eulerAngles = new Vector3(0, 180, 0);
		// The click at (150, 10) hits MainCam's view button, and after 200 frames the
		// heading-following view has turned to the target's 180° yaw. A second click switches to
		// the look-only view, which keeps aiming at the target as it moves.
		GUI.PlaceClick(new Vector2(150, 10));
		EngineHost.Frame(200);
		Assert.Equal(180f, main.transform.eulerAngles.y, 1);
		GUI.PlaceClick(new Vector2(150, 10));
		EngineHost.Frame();
		target.position = new Vector3(30, 0, 0);
		EngineHost.Frame();
		Assert.True(Vector3.Angle(main.transform.forward, target.position - main.transform.position) < 0.1f);

		// A drag across x = 100, 200 and 300 leaves MouseOrbitImproved at 350.4° of yaw.
		Input.SetMouseButton(0, true);
		foreach (float x in new[] { 100f, 200f, 300f })
		{
			Input.SetTouches(new Touch { position = new Vector2(x, 100), phase = TouchPhase.Moved });
			EngineHost.Frame();
		}
		Input.SetMouseButton(0, false);
		Assert.Equal(350.4f, orbit.transform.eulerAngles.y, 2);
		Vector3 start = orbit.transform.position;
		// Ten frames at MoveSpeed 5 move the camera 5 * 0.02 * 10 = 1 unit along its forward axis.
		Hold(KeyCode.UpArrow, 10);
		Near(start + orbit.transform.forward * 1f, orbit.transform.position);

		// A camera placed tilted and turned keeps its pitch and heading at the start.
		EngineHost.Build(() =>
		{
			main = new GameObject("Placed").AddComponent<MainCam>();
			main.transform.eulerAngles = new Vector3(20, 90, 0);
			main.target = target;
		});
		EngineHost.Frame();
		Near(new Vector3(20, 90, 0), main.transform.eulerAngles);
	}

	// Job 6: a fish swims off from its spawn and settles a unit above the ground; the gear steps a tooth
	// a second with a click; the rotators turn, StaticRotation sets its angles once and leaves, NoParent
	// detaches in place and RandomScale grows its object to a height in its range and stops.
	[Fact]
	public void SmallMoversSwimTurnDetachAndGrow()
	{
		Fish fish = null;
		GearG gear = null;
		RotateObject rotate = null;
		SimpleRotation simple = null;
		GameObject fixedTurn = null, loose = null, grower = null;
		AudioClip click = Clip("click");
		EngineHost.Build(() =>
		{
			new GameObject("Camera").AddComponent<Camera>().tag = "MainCamera";
			var ground = new GameObject("Ground").AddComponent<BoxCollider>();
			ground.size = new Vector3(1000, 1, 1000);
			// The ground's top face is at y = 0 (centre -0.5, height 1), so a fish between 1 and
			// 1.2 has settled about one unit above it.
			ground.transform.position = new Vector3(0, -0.5f, 0);
			fish = new GameObject("Fish").AddComponent<Fish>();
			fish.gameObject.AddComponent<Animation>();
			fish.transform.position = new Vector3(0, 3, 0);
			fish.wanderRadius = 20;
			gear = new GameObject("Gear").AddComponent<GearG>();
			// The gear is expected near 11.25° after 25 frames and near 40° after 90, with the
			// click clip played exactly once in between.
			gear.speedCurve = Linear();
			gear.clickSound = click;
			rotate = new GameObject("Rotate").AddComponent<RotateObject>();
			simple = new GameObject("Simple").AddComponent<SimpleRotation>();
			simple.RotationSpeed = 10;
			fixedTurn = new GameObject("Fixed");
			// StaticRotation sets 45° of yaw and removes itself. NoParent keeps the child's world
			// position of (5, 0, 0) when it detaches.
			fixedTurn.AddComponent<StaticRotation>().rotValue = new Vector3(0, 45, 0);
			var parent = new GameObject("Parent").transform;
			parent.position = new Vector3(5, 0, 0);
			loose = new GameObject("Loose");
			loose.transform.SetParent(parent, false);
			loose.AddComponent<NoParent>();
			grower = new GameObject("Grower");
			var scale = grower.AddComponent<RandomScale>();
			// The y scale is about 0.6 after 25 frames. After 200 frames it lies in the 2 to 3
			// range and the component has removed itself.
			scale.MinScale = new Vector3(1, 2, 1);
			scale.MaxScale = new Vector3(1, 3, 1);
		});
		EngineHost.Frame(25);
		Assert.InRange(gear.transform.eulerAngles.z, 11.2f, 11.3f);
		Assert.Null(fixedTurn.GetComponent<StaticRotation>());
		Assert.Equal(45f, fixedTurn.transform.eulerAngles.y, 3);
		Assert.Null(loose.transform.parent);
		Assert.Equal(new Vector3(5, 0, 0), loose.transform.position);
		Assert.InRange(grower.transform.localScale.y, 0.55f, 0.65f);

		EngineHost.Frame(65);
		// After 90 frames (1.8 s), the fish must be more than 5 units from its spawn point
		// horizontally.
		Vector3 swum = fish.transform.position - new Vector3(0, 3, 0);
		Assert.True(new Vector2(swum.x, swum.z).magnitude > 5);
		Assert.InRange(fish.transform.position.y, 1f, 1.2f);
		Assert.InRange(gear.transform.eulerAngles.z, 39.5f, 40.5f);
		Assert.Single(AudioSource.PlayedClips, click);
		// RotateObject is at 27° after 1.8 s, that is 15° a second. SimpleRotation's z angle
		// equals the elapsed time times its speed of 10.
		Assert.InRange(rotate.transform.eulerAngles.y, 26.9f, 27.1f);
		Assert.InRange(simple.transform.localEulerAngles.z - Time.time * 10, -0.01f, 0.01f);

		EngineHost.Frame(110);
		Assert.Null(grower.GetComponent<RandomScale>());
		Assert.InRange(grower.transform.localScale.y, 2f, 3.05f);
	}
}
