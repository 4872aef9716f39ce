using System;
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
		plane.AddComponent<MeshFilter>().sharedMesh = new Mesh { bounds = new Bounds(Vector3.zero, new Vector3(half * 2, 0, half * 2)) };
		plane.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("AQUAS"));
		foreach (string name in new[] { StringTable.GetText18(), StringTable.GetText19() })
		{
			var projector = new GameObject(name);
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
		camera.AddComponent<BlurOptimized>().enabled = false;
		camera.AddComponent<VignetteAndChromaticAberration>().enabled = false;
		camera.AddComponent<NoiseAndGrain>().enabled = false;
		camera.AddComponent<SunShafts>();
		camera.AddComponent<AudioSource>();
		var rig = new GameObject("UnderwaterEffects");
		rig.transform.SetParent(camera.transform, false);
		rig.AddComponent<AudioSource>();
		var lens = rig.AddComponent<AQUAS_LensEffects>();
		var lensObject = new GameObject("Lens");
		lensObject.AddComponent<AudioSource>();
		var causticsObject = new GameObject("Caustics");
		causticsObject.AddComponent<AudioSource>();
		causticsObject.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Lens"));

		var shelf = new GameObject("Prefabs");
		shelf.SetActive(false);
		var small = new GameObject("SmallBubble");
		small.transform.SetParent(shelf.transform, false);
		small.AddComponent<AQUAS_SmallBubbleBehaviour>();
		var big = new GameObject("Bubble");
		big.transform.SetParent(shelf.transform, false);
		big.AddComponent<SkinnedMeshRenderer>();
		big.AddComponent<AQUAS_BubbleBehaviour>().BubblePrefab = small;
		big.AddComponent<AQUAS_BubbleMorph>().MorphCycleDuration = 1;

		lens.gameObjects.CameraObject = camera;
		lens.gameObjects.LensObject = lensObject;
		lens.gameObjects.CausticsObject = causticsObject;
		lens.gameObjects.SunObject = big;
		lens.gameObjects.Waterplanes.AddRange(planes);
		lens.underWaterParameters.TintColor = Color.blue;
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
		Material waterMat = water.GetComponent<Renderer>().material;
		Projector projector = water.transform.Find(StringTable.GetText18()).GetComponent<Projector>();
		EngineHost.Frame(2);
		Assert.False(lens.IsUnderwater);
		Assert.False(RenderSettings.fog);
		Assert.False(camera.GetComponent<BlurOptimized>().enabled);

		camera.transform.position = new Vector3(2, -3, 2);
		EngineHost.Frame();
		Assert.True(lens.IsUnderwater);
		Assert.True(RenderSettings.fog);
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

		EngineHost.Frame(10);
		var bubbles = Object.FindObjectsOfType<AQUAS_BubbleBehaviour>();
		Assert.NotEmpty(bubbles);
		Assert.All(bubbles, b => Assert.True(b.transform.position.y > -3.4f - 0.01f && b.DestroyHeight == 0));
		Assert.NotEmpty(Object.FindObjectsOfType<AQUAS_SmallBubbleBehaviour>());
		Assert.Contains(bubbles, b => b.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0) > 0);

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
			lens.gameObjects.CameraObject.transform.position = new Vector3(52, 0, 1);
		});
		EngineHost.Frame();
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
			new GameObject("Water").AddComponent<WaterLevel>().StartWaterLevel = 3;
			sun = new GameObject("Sun").AddComponent<Light>();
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

		camera.transform.position = new Vector3(0, 2, 0);
		EngineHost.Frame();
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.0071f, RenderSettings.fogDensity);
		Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
		Assert.Equal(600f, camera.farClipPlane);
		Assert.Equal(LightShadows.None, sun.shadows);
		Assert.True(camera.GetComponent<AudioSource>().isPlaying && effects.activeSelf);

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
		displace.enabled = false;
		Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
		Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));

		Renderer renderer = keys.WaterObject.GetComponent<Renderer>();
		Press(StringTable.GetText2());
		Assert.Same(keys.ThirdWaterMaterial, renderer.sharedMaterial);
		Press(StringTable.GetText3());
		Assert.Same(keys.FourthWaterMaterial, renderer.sharedMaterial);
	}

	// Presses and releases the key of that one-letter name (Unity's KeyCode of a letter is its lower case).
	static void Press(string keyName)
	{
		var key = (KeyCode)char.ToLowerInvariant(keyName.Single());
		Input.SetKey(key, true);
		EngineHost.Frame();
		Input.SetKey(key, false);
		EngineHost.Frame();
	}
}
