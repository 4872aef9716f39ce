/*
 * Drives rendering and world-building components through the test engine host. Each test fills a
 * scene inside EngineHost.Build, advances it with EngineHost.Frame or RunUntil, and then asserts
 * on materials, meshes, transforms, texture pools and shader globals. The static helpers build the
 * pieces several tests share: a textured quad object with a mesh of its own, distance-LOD
 * imposters, and an imposter manager with a tagged main camera and an inactive proxy prototype.
 * Where an expectation depends on elapsed time, it uses a 0.02 s frame step, as the wind-time
 * formula spells out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RenderingWorldTests : EngineTest
{
	// A 1x1 quad in the XY plane.
	static Mesh Quad()
	{
		var mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f), new Vector3(0.5f, 0.5f, 0f) };
		mesh.uv = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
		// Two triangles, 0-2-1 and 2-3-1, share the diagonal between vertices 1 and 2. The foliage
		// test expects exactly these six indices, followed by the same six shifted by 4 for the
		// second quad after combining.
		mesh.triangles = new[] { 0, 2, 1, 2, 3, 1 };
		return mesh;
	}

	/// <summary>
	/// Each call builds a new mesh through Quad, so combining or editing one object's mesh does not
	/// touch another's. The material may be null when the component under test assigns its own.
	/// </summary>
	static GameObject Shown(string name, Vector3 position, Material material)
	{
		var go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<MeshFilter>().sharedMesh = Quad();
		go.AddComponent<MeshRenderer>().sharedMaterial = material;
		return go;
	}

	// Job 1: the settings pick the mode from the differing pairs and hand out that mode's cached
	// material; differing modes switch to the second; the effects pass their resource check.
	[Fact]
	public void AntiAliasingPicksAndSwitchesTheModesMaterialAndTheEffectsPassTheirCheck()
	{
		AntiAliasingSettings aa = null;
		AntiAliasingAdvanced advanced = null;
		ShadowEffect2 shadow = null;
		EngineHost.Build(() =>
		{
			var cam = new GameObject("Camera");
			cam.AddComponent<Camera>();
			aa = cam.AddComponent<AntiAliasingSettings>();
			advanced = cam.AddComponent<AntiAliasingAdvanced>();
			shadow = cam.AddComponent<ShadowEffect2>();
		});
		aa.CompositeShader = Shader.Find("composite");
		aa.SmaaShader = Shader.Find("smaa");
		aa.FxaaEdgeShader = Shader.Find("edge");
		advanced.FxaaEdgeShaderAltOverride = Shader.Find("edge alt");
		// The shaders are assigned after Build but before the first frame. All three components
		// still being enabled after that frame shows each one passed its resource check.
		EngineHost.Frame();
		Assert.True(aa.enabled && advanced.enabled && shadow.enabled);

		// An edge threshold of 0.5 is expected to select SMAA1X with the composite shader. Asking
		// twice must return the same cached material instance.
		aa.EdgeThreshold = 0.5f;
		Material composite = aa.GetAntiAliasMaterial();
		Assert.Equal(AAMode.SMAA1X, aa.PrimaryMode);
		Assert.Same(aa.CompositeShader, composite.shader);
		Assert.Same(composite, aa.GetAntiAliasMaterial());
		// Changing the sharpness swaps the handed-out material's shader to SMAA. A secondary mode
		// that differs from the primary then becomes the primary, FXAA2, with its edge shader.
		aa.SharpnessAmount = 1f;
		Assert.Same(aa.SmaaShader, aa.GetAntiAliasMaterial().shader);
		aa.SecondaryMode = AAMode.FXAA2;
		Assert.Same(aa.FxaaEdgeShader, aa.GetAntiAliasMaterial().shader);
		Assert.Equal(AAMode.FXAA2, aa.PrimaryMode);

		advanced.EdgeThresholdOverride = 0.5f;
		Assert.Same(advanced.FxaaEdgeShaderAltOverride, advanced.GetAdvancedMaterial().shader);
		Assert.Equal(AAMode.FXAA2, advanced.PrimaryModeOverride);
	}

	// Job 2: the children are combined into one mesh per material in this object's space, the
	// originals go; the foliage setup sends the wind and grass values to the shaders.
	[Fact]
	public void FoliageCombinesChildrenByMaterialAndSetsTheWindGlobals()
	{
		var leaves = new Material(Shader.Find("leaves"));
		var bark = new Material(Shader.Find("bark"));
		CombineChildrenAFS combine = null;
		SetupAdvancedFoliageShader setup = null;
		EngineHost.Build(() =>
		{
			var ground = new GameObject("Ground").AddComponent<BoxCollider>();
			ground.size = new Vector3(100f, 1f, 100f);
			ground.transform.position = new Vector3(0f, -0.5f, 0f);
			combine = new GameObject("Plants").AddComponent<CombineChildrenAFS>();
			// With the combiner at x = 10, the children at 11, 12 and 13 sit 1, 2 and 3 units out
			// in its local space, which is where the combined vertices are expected.
			combine.transform.position = new Vector3(10f, 0f, 0f);
			Shown("A", new Vector3(11f, 0f, 0f), leaves).transform.parent = combine.transform;
			Shown("B", new Vector3(12f, 0f, 0f), leaves).transform.parent = combine.transform;
			GameObject c = Shown("C", new Vector3(13f, 0f, 0f), bark);
			c.transform.parent = combine.transform;
			// A mesh filter with no renderer is left out of the combine.
			new GameObject("Bare", typeof(MeshFilter)).transform.parent = c.transform;
			setup = new GameObject("Foliage").AddComponent<SetupAdvancedFoliageShader>();
		});
		EngineHost.Frame(40);

		// Two children remain: one combined object for the two leaves quads and one for the bark
		// quad. The renderer-less filter under C contributes no vertices.
		Assert.Equal(2, combine.transform.childCount);
		Assert.Null(GameObject.Find("A"));
		var meshes = Enumerable.Range(0, 2).Select(i => combine.transform.GetChild(i).GetComponent<MeshFilter>().sharedMesh).ToArray();
		Mesh leafMesh = meshes.Single(m => m.vertexCount == 8);
		Assert.Equal(4, meshes.Single(m => m != leafMesh).vertexCount);
		// Vertex 3 of a quad is (0.5, 0.5, 0). Shifted by A's local offset of 1 it becomes (1.5,
		// 0.5, 0), and vertex 7, the same corner of B's quad offset by 2, becomes (2.5, 0.5, 0).
		Assert.Equal(new Vector3(1.5f, 0.5f, 0f), leafMesh.vertices[3]);
		Assert.Equal(new Vector3(2.5f, 0.5f, 0f), leafMesh.vertices[7]);
		Assert.Equal(new[] { 0, 2, 1, 2, 3, 1, 4, 6, 5, 6, 7, 5 }, leafMesh.triangles);

		// The wind pulses with the smoothstep of the remapped sine of the wind time.
		float windTime = Shader.GetGlobalVector(StringTable.GetText73()).x;
		// 0.25 * 2 * 0.02 * 40 = 0.4, the wind time after 40 frames of 0.02 s.
		Assert.Equal(0.25f * 2f * 0.02f * 40, windTime, 4);
		float sine = Mathf.Sin(windTime);
		float smooth(float x) => x * x * (3f - 2f * x);
		// For a wind time of 0.4, sin is about 0.389. smooth(0.779) is about 0.875 and
		// smooth(0.623) about 0.681, so pulse is (0.875 + 0.681² + 8) / 8, about 1.167. The
		// strength expected below is 0.85 times that, about 0.992.
		float rx = smooth(Mathf.Abs(2f * sine)), ry = smooth(Mathf.Abs(1.6f * sine));
		float pulse = (rx + ry * ry + 8f) * 0.125f * 1f;
		Assert.Equal(new Vector4(0.85f, 0.075f, 0.4f, 1f), Shader.GetGlobalVector(StringTable.GetText71()));
		Assert.Equal(0.85f * pulse, Shader.GetGlobalVector(StringTable.GetText76()).x, 4);
		Assert.Equal(6400f, Shader.GetGlobalVector(StringTable.GetText77()).w);
		Assert.Equal(0.05f, Shader.GetGlobalFloat(StringTable.GetText74()));
		Assert.Equal(0.3f, Shader.GetGlobalFloat(StringTable.GetText65()));
	}

	// Job 2: a moving listener that walks through a plant bends it toward its way; once it has left
	// and the sway has run out, the plant gets its resting material back.
	[Fact]
	public void TouchBendingBendsThePlantTowardTheListenersWayAndLetsItRest()
	{
		var resting = new Material(Shader.Find("resting"));
		var bent = new Material(Shader.Find("bent"));
		Renderer plant = null;
		touchBendingPlayerListener walker = null;
		EngineHost.Build(() =>
		{
			var go = Shown("Plant", Vector3.zero, null);
			go.AddComponent<BoxCollider>().isTrigger = true;
			var bending = go.AddComponent<touchBendingCollisionGS>();
			bending.restingMaterial = resting;
			bending.bentMaterial = bent;
			plant = go.GetComponent<Renderer>();
			walker = new GameObject("Walker").AddComponent<touchBendingPlayerListener>();
			// The walker starts 2 units before the plant and drifts along +x at 1 unit per second
			// with gravity off. It therefore enters the plant's trigger and later leaves it on the
			// far side.
			walker.transform.position = new Vector3(-2f, 0f, 0f);
			walker.gameObject.AddComponent<BoxCollider>();
			var body = walker.gameObject.AddComponent<Rigidbody>();
			body.useGravity = false;
			body.velocity = new Vector3(1f, 0f, 0f);
		});
		EngineHost.Frame();
		Assert.Same(resting, plant.sharedMaterial);
		Assert.Equal(new Vector3(1f, 0f, 0f), walker.TargetLocalPos);
		Assert.Equal(0.5f, walker.TargetSpeed, 3);

		// Once contact starts, the plant gets its own material instance with the bent shader, not
		// the assigned bent material itself. Its sphere position and its curve matrix, which tips
		// the up axis toward +x, follow the walker's way.
		RunUntil(() => plant.sharedMaterial != resting);
		EngineHost.Frame(5);
		Material bending = plant.sharedMaterial;
		Assert.Same(bent.shader, bending.shader);
		Assert.NotSame(bent, bending);
		Assert.Equal(new Vector3(1f, 0f, 0f), (Vector3)bending.GetVector("_ObjectSpherePos"));
		Assert.True(bending.GetMatrix("_CurveMatrix").MultiplyVector(Vector3.up).x > 0.01f);

		// Allows up to 800 frames, 16 s, for the sway to run out. By then the walker is past x =
		// 1.
		RunUntil(() => plant.sharedMaterial == resting, 800);
		Assert.True(walker.transform.position.x > 1f);
	}

	/// <summary>
	/// Distance-based LOD with a material per imposter, so the camera's distance alone decides
	/// whether the proxy or the meshes show.
	/// </summary>
	static Imposter Far(string name, Vector3 position)
	{
		var imposter = Shown(name, position, new Material(Shader.Find("rock"))).AddComponent<Imposter>();
		imposter.LodMethod = Imposter.ImposterLodMethod.Distance;
		return imposter;
	}

	/// <summary>
	/// The prototype receives its MeshRenderer and ImposterProxy before it is deactivated.
	/// Imposters starts empty, and the demo test later sees it filled with the spawned imposters.
	/// </summary>
	static ImposterManager Manager()
	{
		var cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		var prototype = new GameObject("Proxy");
		prototype.AddComponent<MeshFilter>();
		prototype.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("imposter"));
		var manager = new GameObject("Imposters").AddComponent<ImposterManager>();
		manager.ProxyPrototype = prototype.AddComponent<ImposterProxy>();
		manager.Imposters = new List<Imposter>();
		prototype.SetActive(false);
		return manager;
	}

	/// <summary>
	/// Searches inactive children too, because an imposter shown by its meshes keeps its proxy
	/// inactive.
	/// </summary>
	static ImposterProxy ProxyOf(Imposter imposter) => imposter.GetComponentInChildren<ImposterProxy>(true);

	// Job 3: a far imposter shows its proxy with a texture from the pool and hides its meshes; once
	// near, its meshes come back and the texture goes to the pool, to be borrowed again.
	[Fact]
	public void FarImpostersShowTheirProxyWithAPooledTextureAndNearOnesTheirMeshes()
	{
		ImposterManager manager = null;
		Imposter far = null, near = null;
		EngineHost.Build(() =>
		{
			manager = Manager();
			far = Far("Far", new Vector3(0f, 0f, 50f));
			near = Far("Near", new Vector3(0f, 0f, 10f));
		});
		EngineHost.Frame();

		Renderer farMesh = far.GetComponent<Renderer>();
		ImposterProxy proxy = ProxyOf(far);
		Assert.False(farMesh.enabled);
		Assert.Equal(30, far.gameObject.layer);
		Assert.True(proxy.gameObject.activeSelf && proxy.GetComponent<Renderer>().enabled);
		Assert.False(proxy.IsTextureInvalid());
		ImposterTexture texture = manager.AllTextures_Details.Single();
		Assert.Equal(16, texture.Size);
		Assert.Same(texture.Atlas, proxy.GetComponent<Renderer>().sharedMaterial.mainTexture);
		Assert.True(near.GetComponent<Renderer>().enabled);
		Assert.False(ProxyOf(near).gameObject.activeSelf);

		// At z = 35 the camera is 15 units from Far, which now counts as near. Its meshes return
		// on layer 0, and its texture goes to the pool.
		manager.ViewCamera.transform.position = new Vector3(0f, 0f, 35f);
		EngineHost.Frame();
		Assert.True(farMesh.enabled);
		Assert.Equal(0, far.gameObject.layer);
		Assert.False(proxy.gameObject.activeSelf);
		Assert.Same(texture, manager.PooledTextures.Single());

		// Back at the origin, Far is proxied again. The pooled texture is borrowed back instead of
		// a second one being made, and it is still linked to the same proxy.
		manager.ViewCamera.transform.position = Vector3.zero;
		EngineHost.Frame();
		Assert.False(farMesh.enabled);
		Assert.Empty(manager.PooledTextures);
		Assert.Same(texture, manager.AllTextures_Details.Single());
		Assert.Same(proxy, texture.Proxy);
	}

	// Job 3: off screen but inside the capture view, proxies are rendered ahead only as far as the
	// manager's budget for the frame allows.
	[Fact]
	public void OffScreenProxiesRenderWithinTheUpdateBudget()
	{
		ImposterManager manager = null;
		Imposter first = null, second = null;
		EngineHost.Build(() =>
		{
			manager = Manager();
			manager.CachingMode = ImposterManager.CachingBehaviour.Dynamic;
			manager.MaxVisibleImposters = 1;
			// Both imposters stand at x = 60, z = 30, to the side of a camera at the origin
			// looking along +z, so they are off screen but inside the capture view.
			first = Far("First", new Vector3(60f, 0f, 30f));
			second = Far("Second", new Vector3(60f, 5f, 30f));
		});
		EngineHost.Frame();
		// With a budget of one, the first frame renders only one of the two proxies' textures
		// while the proxy stays hidden. The second frame renders the other, leaving two textures.
		Assert.False(ProxyOf(first).GetComponent<Renderer>().enabled);
		Assert.Equal(1, new[] { first, second }.Count(i => !ProxyOf(i).IsTextureInvalid()));
		EngineHost.Frame();
		Assert.False(ProxyOf(first).IsTextureInvalid() || ProxyOf(second).IsTextureInvalid());
		Assert.Equal(2, manager.AllTextures_Details.Count);
	}

	// Job 3: the demo spawns its imposters one by one; the overlay's buttons switch the manager's
	// shadows on and its imposters off, which brings the meshes back.
	[Fact]
	public void DemoSceneSpawnsImpostersAndTheOverlayTogglesTheManager()
	{
		ImposterManager manager = null;
		DemoSceneCreator demo = null;
		DebugOverlay overlay = null;
		Button shadows = null, imposters = null;
		EngineHost.Build(() =>
		{
			manager = Manager();
			manager.ShadowLight = new GameObject("Sun").AddComponent<Light>();
			manager.ShadowLight.type = LightType.Directional;
			new GameObject("EventSystem").AddComponent<EventSystem>();
			overlay = new GameObject("Overlay").AddComponent<DebugOverlay>();
			overlay.ShadowLight = manager.ShadowLight;
			overlay.FpsPanel = new GameObject("Fps");
			// The FPS panel starts inactive. After one frame the overlay is expected to have shown
			// it with some text.
			overlay.FpsPanel.SetActive(false);
			overlay.FpsText = overlay.FpsPanel.AddComponent<Text>();
			shadows = new GameObject("Shadows").AddComponent<Button>();
			shadows.onClick.AddListener(overlay.ToggleShadows);
			imposters = new GameObject("ImpostersOnOff").AddComponent<Button>();
			imposters.onClick.AddListener(overlay.ToggleImposters);
			demo = new GameObject("Demo").AddComponent<DemoSceneCreator>();
			demo.InfoPanel = overlay;
			// With two spawns half a second apart, one imposter exists after the first frame and
			// the second arrives later, placed at (0, 0, 20).
			demo.SpawnCount = 2;
			demo.SpawnInterval = 0.5f;
		});
		EngineHost.Frame();
		Assert.True(overlay.FpsPanel.activeSelf);
		Assert.NotEqual("", overlay.FpsText.text);
		Assert.Single(demo.SpawnedObjects);
		RunUntil(() => demo.SpawnedObjects.Count == 2);
		EngineHost.Frame();
		Assert.Equal(new Vector3(0f, 0f, 20f), demo.SpawnedObjects[1].transform.position);
		// The manager's list holds the spawned imposters in spawn order. At the camera's distance
		// each one shows its proxy with its meshes hidden.
		Assert.Equal(demo.SpawnedObjects.Select(o => o.GetComponent<Imposter>()), manager.Imposters);
		Assert.All(demo.SpawnedObjects, o => Assert.False(o.GetComponent<Renderer>().enabled));

		EventSystem.Click(shadows.gameObject, Vector2.zero);
		EngineHost.Frame(2);
		Assert.Equal(LightShadows.Soft, manager.ShadowLight.shadows);
		Assert.True(manager.UseShadows);

		// Turning imposters off stops the manager's updates, re-enables every mesh and returns
		// both textures to the pool.
		EventSystem.Click(imposters.gameObject, Vector2.zero);
		EngineHost.Frame(2);
		Assert.False(manager.UpdateEnabled);
		Assert.All(demo.SpawnedObjects, o => Assert.True(o.GetComponent<Renderer>().enabled));
		Assert.Equal(2, manager.PooledTextures.Count);
	}

	// Job 4: each swapper gives its renderer a copy of its material with the property set, leaving
	// the assigned material as it was, and publishes its other materials.
	[Fact]
	public void MaterialSwappersCopyTheMaterialsAndSetTheirProperty()
	{
		var baseMaterial = new Material(Shader.Find("car"));
		var tertiary = new Material(Shader.Find("glass"));
		var ten = new Material(Shader.Find("chrome"));
		MaterialSwapper one = null;
		MaterialSwapperTwo two = null;
		MaterialSwapperFull full = null;
		EngineHost.Build(() =>
		{
			one = Shown("One", Vector3.zero, null).AddComponent<MaterialSwapper>();
			// The field is non-public, so reflection sets it by its exact name. If the field were
			// renamed, GetField would return null and SetValue would throw a
			// NullReferenceException.
			typeof(MaterialSwapper).GetField("baseMaterial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(one, baseMaterial);
			two = Shown("Two", Vector3.zero, null).AddComponent<MaterialSwapperTwo>();
			two.PrimaryMaterial = baseMaterial;
			two.TertiaryMaterial = tertiary;
			full = Shown("Full", Vector3.zero, null).AddComponent<MaterialSwapperFull>();
			full.PrimaryMaterial = baseMaterial;
			full.MaterialTen = ten;
		});
		EngineHost.Frame();

		// Each swapper must give its renderer a new material with the base shader and the property
		// set to 0.15. The base material itself, checked after the loop, gains no such property.
		foreach (Renderer r in new Component[] { one, two, full }.Select(c => c.GetComponent<Renderer>()))
		{
			Assert.NotSame(baseMaterial, r.sharedMaterial);
			Assert.Same(baseMaterial.shader, r.sharedMaterial.shader);
			Assert.Equal(0.15f, r.sharedMaterial.GetFloat("p"));
			Assert.True(r.sharedMaterial.HasProperty("deger"));
		}
		Assert.False(baseMaterial.HasProperty("p"));
		Assert.Same(two.PrimaryMaterial, two.GetComponent<Renderer>().sharedMaterial);
		// The static fields publish the materials assigned to the instances. A slot never
		// assigned, such as the full swapper's third, stays null.
		Assert.Same(tertiary, MaterialSwapperTwo.SharedTertiaryMaterial);
		Assert.Same(ten, MaterialSwapperFull.SharedMaterialTen);
		Assert.Null(MaterialSwapperFull.SharedMaterialThree);
	}

	// Job 5: the generator lays a 3x3 grid of tiles around the player; as the player crosses tiles,
	// the row left behind is dropped (the origin tile only hidden) and a new row laid ahead.
	[Fact]
	public void PartGeneratorPlacesAndRecyclesTilesAroundThePlayer()
	{
		PartGenerator generator = null;
		GameObject origin = null, player = null;
		EngineHost.Build(() =>
		{
			player = new GameObject("Player");
			origin = new GameObject("Origin");
			var tile = new GameObject("Tile");
			// The tile template sits at y = -500, out of the way. The copies placed on the grid
			// are expected at y = 0.
			tile.transform.position = new Vector3(0f, -500f, 0f);
			generator = new GameObject("World").AddComponent<PartGenerator>();
			generator.PlayerTransform = player.transform;
			generator.TileSize = 20f;
			generator.RandomizeRotation = false;
			// The origin part has weight 0, so weighted picks land on the tile, and the origin
			// appears only at cell (0, 0). Tiles are 20 units apart and unrotated, so positions
			// are exact multiples of 20.
			generator.SpawnParts = new[]
			{
				new PartGenerator.Part { Prefab = origin, Weight = 0f },
				new PartGenerator.Part { Prefab = tile, Weight = 1f }
			};
		});
		EngineHost.Frame();
		Assert.Same(origin, generator.GetCell(0, 0));
		// Cells are indexed relative to the player's tile. At the start, cell (-1, 1) is one tile
		// back in x and one forward in z, at (-20, 0, 20).
		Assert.Equal(new Vector3(-20f, 0f, 20f), generator.GetCell(-1, 1).transform.position);
		GameObject behind = generator.GetCell(-1, 1);

		// At x = 25 the nearest grid line is 20, so the player's tile moves one step on and the
		// origin becomes cell (-1, 0). Cell (1, -1) is then at (20 + 20, 0, -20). The old corner
		// at (-20, 0, 20) is destroyed, which Unity's overloaded == reports as null.
		player.transform.position = new Vector3(25f, 0f, 0f);
		EngineHost.Frame(15);
		Assert.Same(origin, generator.GetCell(-1, 0));
		Assert.Equal(new Vector3(40f, 0f, -20f), generator.GetCell(1, -1).transform.position);
		Assert.True(behind == null);

		// At x = 65 the centre tile is at 60. The column holding the origin is left behind, and
		// the origin is deactivated instead of destroyed.
		player.transform.position = new Vector3(65f, 0f, 0f);
		EngineHost.Frame(15);
		Assert.False(origin.activeSelf);
		Assert.Equal(new Vector3(60f, 0f, 0f), generator.GetCell(0, 0).transform.position);
		Assert.Equal(new Vector3(40f, 0f, 20f), generator.GetCell(-1, 1).transform.position);

		// The nearest grid line is found the same way on both axes.
		foreach (float at in new[] { 70f, 76f, 62f })
		{
			player.transform.position = new Vector3(at, 0f, at);
			Assert.Equal(generator.GetNearestGridX(), generator.GetNearestGridZ());
		}
	}

	// Job 5: RandomPart lays a grid of random parts under one parent; QuickFix swaps the cut blocks
	// for their prefabs in place and keeps the other parts.
	[Fact]
	public void RandomPartBuildsAGridAndQuickFixSwapsTheCutBlocks()
	{
		var random = new GameObject("Generator").AddComponent<RandomPart>();
		random.PartPrefabs = new[] { new GameObject("Part") };
		random.GridSize = 2;
		random.Spacing = 10f;
		// GenerateGrid is called directly, without a frame, and puts its parts under a parent
		// named partWheel.
		random.GenerateGrid();
		Transform wheel = GameObject.Find("partWheel").transform;
		// A grid size of 2 yields 3 x 3 = 9 parts at -10, 0 and 10 on each axis, with x outer and
		// z inner. Child 5 has x index 1 and z index 2, giving (0, 0, 10), and child 8 gives (10,
		// 0, 10).
		Assert.Equal(9, wheel.childCount);
		Assert.Equal(new Vector3(0f, 0f, 10f), wheel.GetChild(5).localPosition);
		Assert.Equal(new Vector3(10f, 0f, 10f), wheel.GetChild(8).localPosition);

		var fix = new GameObject("Block").AddComponent<QuickFix>();
		fix.FirstPrefab = new GameObject("First");
		fix.SecondPrefab = new GameObject("Second");
		foreach (string name in new[] { "small_block_cutted4 (2)", "small_block_cutted1_1", "wall" })
		{
			var part = new GameObject(name);
			part.transform.parent = fix.transform;
			// Each part's x equals its name's length: 23 for the cutted4 name and 21 for
			// cutted1_1. A replacement's position therefore shows which part it replaced, and the
			// kept wall stays first ahead of the clones.
			part.transform.position = new Vector3(name.Length, 0f, 0f);
		}
		fix.FixParts();
		Assert.Equal(new[] { "wall", "First(Clone)", "Second(Clone)" }, Enumerable.Range(0, 3).Select(i => fix.transform.GetChild(i).name));
		Assert.Equal(new Vector3(23f, 0f, 0f), fix.transform.GetChild(1).position);
		Assert.Equal(new Vector3(21f, 0f, 0f), fix.transform.GetChild(2).position);
	}
}
