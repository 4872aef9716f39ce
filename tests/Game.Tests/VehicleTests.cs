/*
 * Builds vehicles and their supporting objects inside EngineHost.Build, then drives them through
 * CrossInput axes, Input, GameGUI calls and sent collision messages, stepping EngineHost.Frame and
 * checking wheel colliders, rigid bodies, sounds, meshes, UI and the player registry. ArcadeCar
 * builds SimpleLand subclasses with four wheels in an array, and WheelCar builds CarController's
 * named wheels; each test then adds whatever else its components read. Static state shared by the
 * game's components is cleared by ClearGameState in the constructor, and again after each
 * EngineHost.Reset when one test builds several vehicles in turn.
 */
using System.Linq;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The cars and other vehicles, each driven through the game's own components in the loop.
public class VehicleTests : EngineTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with this state cleared.
	/// </summary>
	public VehicleTests()
	{
		ClearGameState();
	}

	/// <summary>
	/// All of these are static, so without clearing, callbacks, axes, buttons, singletons and the
	/// water level left by one test or vehicle would still be there for the next; the sub's float
	/// check expects the water at 0.
	/// </summary>
	static void ClearGameState()
	{
		GameGUI.Callbacks.Clear();
		CrossInput.Axes.Clear();
		CrossInput.Buttons.Clear();
		CameraShake.Instance = null;
		GameManager.Instance = null;
		GameManager.PlayerChanged = null;
		WaterLevel.CurrentWaterLevel = 0f;
	}

	/// <summary>
	/// Parents without keeping world position and then sets the local position, so a child's offset
	/// is relative to the parent wherever the parent stands.
	/// </summary>
	static Transform Child(GameObject parent, string name, Vector3 local)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = local;
		return go.transform;
	}

	/// <summary>
	/// A 1000 by 1 by 1000 box centred at y -0.5, so its top face lies at y 0, the height the
	/// skid-mark and tire-mark checks measure 0.02 above.
	/// </summary>
	static void Ground()
	{
		var ground = new GameObject("Ground");
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.AddComponent<BoxCollider>().size = new Vector3(1000f, 1f, 1000f);
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks up.
	/// </summary>
	static Camera MainCamera()
	{
		var cam = new GameObject("Camera").AddComponent<Camera>();
		cam.tag = "MainCamera";
		return cam;
	}

	static Material Paint()
	{
		return new Material(Shader.Find("Standard"));
	}

	// A SimpleLand car half a metre over the ground: front wheels steer, rear wheels drive.
	static T ArcadeCar<T>(out Rigidbody body) where T : SimpleLand
	{
		// The car starts half a metre up with gravity off; the sub test turns gravity back on
		// where it needs it.
		var car = new GameObject("Car");
		car.transform.position = new Vector3(0f, 0.5f, 0f);
		body = car.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.mass = 1000f;
		var wheels = new SimpleLand.Wheel[4];
		for (int i = 0; i < 4; i++)
		{
			// Index 0 is front left at (-0.8, 1.2), 1 front right, 2 rear left at (-0.8, -1.2) and
			// 3 rear right; the first two steer. Tests read wheel 0 for a front wheel and wheel 2
			// for a rear one.
			Vector3 at = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, 0f, i < 2 ? 1.2f : -1.2f);
			wheels[i].Collider = Child(car, "Wheel" + i, at).gameObject.AddComponent<WheelCollider>();
			wheels[i].Visual = Child(car, "Visual" + i, at);
			wheels[i].Steers = i < 2;
		}
		// Wheels is assigned after AddComponent, so anything the component does on being added
		// sees no wheels yet.
		var land = car.AddComponent<T>();
		land.Wheels = wheels;
		return land;
	}

	// A wheel-collider car as CarController and GearBox need it.
	static CarController WheelCar(out Rigidbody body)
	{
		// Same start as ArcadeCar: half a metre up, gravity off, mass 1000.
		var car = new GameObject("Car");
		car.transform.position = new Vector3(0f, 0.5f, 0f);
		body = car.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.mass = 1000f;
		var c = car.AddComponent<CarController>();
		c.CenterOfMassPoint = Child(car, "Mass", Vector3.zero);
		c.SteeringTransform = Child(car, "SteeringWheel", Vector3.zero);
		var shell = Child(car, "Shell", Vector3.zero).gameObject;
		shell.AddComponent<MeshRenderer>().material = Paint();
		c.BodyRenderers = new[] { shell };
		// One camera view, 2 m up and 5 m behind the car.
		c.CameraViews = new[] { Child(car, "View", new Vector3(0f, 2f, -5f)).gameObject };
		// Local helper putting a WheelCollider on a new child at (x, 0, z); the four wheels sit at
		// ±0.8 across and ±1.2 along, as in ArcadeCar, while their visuals sit at the car's
		// origin.
		WheelCollider Wheel(string n, float x, float z) => Child(car, n, new Vector3(x, 0f, z)).gameObject.AddComponent<WheelCollider>();
		c.FrontLeftWheel = Wheel("FL", -0.8f, 1.2f);
		c.FrontRightWheel = Wheel("FR", 0.8f, 1.2f);
		c.RearLeftWheel = Wheel("RL", -0.8f, -1.2f);
		c.RearRightWheel = Wheel("RR", 0.8f, -1.2f);
		c.FrontLeftVisual = Child(car, "FLV", Vector3.zero).gameObject;
		c.FrontRightVisual = Child(car, "FRV", Vector3.zero).gameObject;
		c.RearLeftVisual = Child(car, "RLV", Vector3.zero).gameObject;
		c.RearRightVisual = Child(car, "RRV", Vector3.zero).gameObject;
		return c;
	}

	// Job 1: throttle and steering from CrossInput, nitro and police lights through GameGUI, hard hits.
	[Fact]
	public void ArcadeCarDrivesOnCrossInputWithNitroPoliceLightsAndHardHits()
	{
		CarWheelController car = null;
		Rigidbody body = null;
		PoliceLights lights = null;
		GameObject flare = null;
		Destroyable prop = null;
		EngineHost.Build(() =>
		{
			MainCamera();
			new GameObject("Shake").AddComponent<CameraShake>();
			Ground();
			car = ArcadeCar<CarWheelController>(out body);
			// Nitro and PoliceLights go on children of the car, and the flare on a child of the
			// lights.
			Child(car.gameObject, "Nitro", Vector3.zero).gameObject.AddComponent<Nitro>();
			lights = Child(car.gameObject, "Lights", Vector3.zero).gameObject.AddComponent<PoliceLights>();
			flare = Child(lights.gameObject, "Flare", Vector3.zero).gameObject;
			flare.AddComponent<LensFlare>();
			prop = new GameObject("Prop").AddComponent<Destroyable>();
			prop.gameObject.AddComponent<BoxCollider>();
		});

		// Full throttle and half steer: the rear wheels get 300 torque, the front wheels 15° of
		// steer and the rear wheels none.
		CrossInput.SetAxis(StringTable.GetText272(), 1f);
		CrossInput.SetAxis(StringTable.GetText271(), 0.5f);
		EngineHost.Frame();
		Assert.Equal(300f, car.Wheels[2].Collider.motorTorque);
		Assert.Equal(15f, car.Wheels[0].Collider.steerAngle);
		Assert.Equal(0f, car.Wheels[2].Collider.steerAngle);

		// Fifty frames of nitro end with a forward speed of 14–16 m/s and a yaw of 5–30° from the
		// held steer; the label's 52 km/h is 14.4 m/s.
		GameGUI.Call("nitro", true);
		EngineHost.Frame(50);
		Assert.InRange(Vector3.Dot(body.velocity, car.transform.forward), 14f, 16f);
		Assert.InRange(car.transform.eulerAngles.y, 5f, 30f);
		Assert.Equal("52KM/H", GameGUI.Get("Nitro"));

		// The flare was built active and reads inactive here, so the lights keep it off until
		// GameGUI's PoliceLights call turns both on.
		Assert.False(flare.activeSelf);
		GameGUI.Call("PoliceLights");
		Assert.True(lights.IsOn);
		Assert.True(flare.activeSelf);

		// A hit at 12 m/s with a 1000 impulse: the shake starts at 0.5 and the main camera is
		// reparented under the shake object at once, before any frame.
		car.SendMessage("OnCollisionEnter", new Collision(prop.GetComponent<BoxCollider>(), new Vector3(0f, 0f, -12f), new Vector3(0f, 0f, -1000f)));
		Assert.Equal(0.5f, CameraShake.Instance.ShakeAmount);
		Assert.Same(CameraShake.Instance.transform, Camera.main.transform.parent);
		EngineHost.Frame();
		// One frame later the prop has a Rigidbody and its Destroyable is gone.
		Assert.NotNull(prop.GetComponent<Rigidbody>());
		Assert.Null(prop.gameObject.GetComponent<Destroyable>());

		// Reversing, then letting go while still rolling backwards: the wheels stop driving.
		body.velocity = -10f * car.transform.forward;
		// Rolling back at 10 m/s, one frame of reverse and one of no throttle must leave the rear
		// wheels with no torque.
		CrossInput.SetAxis(StringTable.GetText272(), -1f);
		EngineHost.Frame();
		CrossInput.SetAxis(StringTable.GetText272(), 0f);
		EngineHost.Frame();
		Assert.Equal(0f, car.Wheels[2].Collider.motorTorque);
	}

	// Job 2: CarController's torque, steering and brakes, GearBox's shifts, CarSteeringControl's
	// held brakes, and the engine, skid and wheel sounds.
	[Fact]
	public void WheelCarDrivesShiftsBrakesAndSounds()
	{
		CarController car = null;
		Rigidbody body = null;
		GearBox gears = null;
		AudioSource[] sources = null;
		skidMarks trail = null;
		AudioSource wheelSound = null;
		CarSteeringControl brakes = null;
		CarSurfaceSound surface = null;
		// Two controllers driven by script: first fills only the CarSteeringControl's first slot
		// and input fills every other, so one can be pressed without the other.
		var input = new InputController { Source = InputController.InputSource.Script };
		var first = new InputController { Source = InputController.InputSource.Script };
		EngineHost.Build(() =>
		{
			Ground();
			car = WheelCar(out body);
			gears = car.gameObject.AddComponent<GearBox>();
			gears.Vehicle = car;
			gears.TachNeedle = Child(car.gameObject, "Tach", Vector3.zero).gameObject;
			gears.GearNeedle = Child(car.gameObject, "Gear", Vector3.zero).gameObject;
			gears.GearSpeeds = new[] { 0f, 20f, 40f, 60f };
			for (int i = 0; i < 4; i++)
			{
				var source = car.gameObject.AddComponent<AudioSource>();
				source.clip = AudioClip.Create("Car" + i, 100, 1, 100, false);
				source.loop = true;
			}
			trail = car.RearLeftWheel.gameObject.AddComponent<skidMarks>();
			var audio = car.gameObject.AddComponent<AudioControl>();
			audio.Car = car;
			audio.Gearbox = gears;
			audio.SkidMarkTrails = new[] { trail };
			car.RearRightWheel.gameObject.AddComponent<WheelAudio>().LoopClip = AudioClip.Create("Roll", 100, 1, 100, false);
			brakes = car.RearLeftWheel.gameObject.AddComponent<CarSteeringControl>();
			brakes.inputController = first;
			brakes.inputController2 = brakes.inputController3 = brakes.inputController4 = input;
			brakes.inputController5 = brakes.inputController6 = brakes.inputController7 = brakes.inputController8 = input;
			// Front left fills three wheel slots, front right three and rear right two; rear left,
			// the wheel the component sits on, is in none of these.
			brakes.wheel3 = brakes.wheel4 = brakes.wheel43 = car.FrontLeftWheel;
			brakes.wheel5 = brakes.wheel6 = brakes.wheel44 = car.FrontRightWheel;
			brakes.wheel7 = brakes.wheel8 = car.RearRightWheel;
			surface = car.FrontLeftWheel.gameObject.AddComponent<CarSurfaceSound>();
			// Forward and backward volumes of 10 and 20; rolling forward, the drag source's
			// maxDistance must come out as 10.
			surface.forwardVolume = 10f;
			surface.backwardVolume = 20f;
		});
		// Throttle and steer go in through both CrossInput and Input; after one frame the rear
		// wheels drive with 1000 each, the front wheels with none, and both front wheels steer
		// 32°.
		CrossInput.SetAxis("Vertical", 1f);
		CrossInput.SetAxis("Horizontal", 1f);
		Input.SetAxis(StringTable.GetText272(), 1f);
		EngineHost.Frame();
		// Read after the first frame: the rear right wheel then carries exactly one AudioSource,
		// which the test never added, so WheelAudio has put it there.
		sources = car.GetComponents<AudioSource>();
		wheelSound = car.RearRightWheel.GetComponents<AudioSource>().Single();
		Assert.Equal(1000f, car.RearLeftWheel.motorTorque);
		Assert.Equal(1000f, car.RearRightWheel.motorTorque);
		Assert.Equal(0f, car.FrontLeftWheel.motorTorque);
		Assert.Equal(32f, car.FrontLeftWheel.steerAngle);
		Assert.Equal(32f, car.FrontRightWheel.steerAngle);

		// At rest with no brake input the CarSteeringControl brakes hold every wheel; rolling
		// forward they let go, and the brake input holds them again.
		Assert.All(new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RearLeftWheel, car.RearRightWheel }, w => Assert.Equal(90f, w.brakeTorque));
		// 45 km/h is 12.5 m/s; two frames at that speed release the brakes on the three wheels
		// checked.
		body.velocity = new Vector3(0f, 0f, 45f / 3.6f);
		EngineHost.Frame(2);
		Assert.All(new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RearRightWheel }, w => Assert.Equal(0f, w.brakeTorque));
		Assert.Equal(10f, surface.drag.maxDistance);
		input.SetAxis(1f);
		EngineHost.Frame();
		Assert.All(new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RearRightWheel }, w => Assert.Equal(90f, w.brakeTorque));
		input.SetAxis(0f);
		// The first controller brakes its own wheel, though the second shares it and lets go.
		first.SetAxis(1f);
		// Only first is pressed, and the rear left wheel still holds 90.
		EngineHost.Frame();
		Assert.Equal(90f, car.RearLeftWheel.brakeTorque);
		first.SetAxis(0f);

		// 45 km/h is past the second gear's 40: the box shifts for half a second.
		Assert.True(gears.IsShifting);
		// Thirty frames end the shift; the engine pitch is then 1.6–1.7, source 0 plays and source
		// 3 is silent while the car rolls straight, and the wheel loop sits near 0.06.
		EngineHost.Frame(30);
		Assert.False(gears.IsShifting);
		Assert.InRange(sources[2].pitch, 1.6f, 1.7f);
		Assert.True(sources[0].isPlaying);
		Assert.False(sources[3].isPlaying);
		Assert.InRange(wheelSound.volume, 0.05f, 0.07f);

		// With CarSteeringControl off, IsBraking alone sets the rear left brake to 1000, and the
		// body colour's alpha stays 1.
		brakes.enabled = false;
		car.IsBraking = true;
		EngineHost.Frame();
		Assert.Equal(1000f, car.RearLeftWheel.brakeTorque);
		Assert.Equal(1f, car.BodyColor.a);
		car.IsBraking = false;

		// Coasting past the top gear speed the tach still follows.
		Input.SetAxis(StringTable.GetText272(), 0f);
		// 70 km/h (19.4 m/s) is past the top gear's 60; three frames leave the tach needle at
		// 296–298° about x.
		body.velocity = new Vector3(0f, 0f, 70f / 3.6f);
		EngineHost.Frame(3);
		Assert.InRange(gears.TachNeedle.transform.localEulerAngles.x, 296f, 298f);

		// Off the throttle at 10 km/h it drops to first gear, so 25 km/h on throttle shifts again.
		body.velocity = new Vector3(0f, 0f, 10f / 3.6f);
		EngineHost.Frame(3);
		Input.SetAxis(StringTable.GetText272(), 1f);
		body.velocity = new Vector3(0f, 0f, 25f / 3.6f);
		EngineHost.Frame(3);
		Assert.True(gears.IsShifting);

		// Sliding sideways: the rear trail screeches and the skid sound follows its slip.
		body.velocity = new Vector3(10f, 0f, 0f);
		EngineHost.Frame(2);
		Assert.True(trail.play);
		Assert.True(sources[1].isPlaying);
		Assert.True(sources[3].isPlaying);
		Assert.Equal(trail.SkidVol, sources[3].volume);
		Assert.Equal(1f, trail.SkidVol);
	}

	// Job 3: a collision takes health once by impact speed and dents near each contact; at no health
	// the death page shows; Restore takes the dents out.
	[Fact]
	public void CollisionsDentTheMeshTakeHealthAndShowTheDeathPage()
	{
		CarDamage damage = null;
		GameObject alive = null, dead = null;
		// Three vertices: one 1 m out on each side and one 1 m ahead; the car sits at the origin,
		// so world contact points line up with mesh coordinates.
		var start = new[] { new Vector3(1f, 0f, 0f), new Vector3(-1f, 0f, 0f), new Vector3(0f, 0f, 1f) };
		EngineHost.Build(() =>
		{
			// Two pages keyed for navigation: Playing shown and Dead hidden, which the damage
			// swaps at no health.
			new GameObject("Navigation").AddComponent<NavigationManager>();
			alive = new GameObject("Playing");
			alive.AddComponent<NavigationObject>().Key = StringTable.GetText266();
			dead = new GameObject("Dead");
			dead.AddComponent<NavigationObject>().Key = StringTable.GetText265();
			dead.SetActive(false);
			var car = new GameObject("Car");
			car.AddComponent<MeshFilter>().mesh = new Mesh { vertices = start };
			damage = car.AddComponent<CarDamage>();
			// An empty meshes array; the dents checked are on the car's own MeshFilter mesh.
			damage.meshes = new MeshFilter[0];
		});
		EngineHost.Frame();
		Collider wall = new GameObject("Wall").AddComponent<BoxCollider>();
		Mesh mesh = damage.GetComponent<MeshFilter>().mesh;

		// A 10 m/s hit with contacts 1.2 out on each side and normals pointing in: health reads
		// 1990, each side vertex, 0.2 from its contact, moves in to about ±0.7, and the vertex
		// ahead, about 1.56 from either contact, does not move.
		damage.OnCollisionEnter(new Collision(wall, new Vector3(10f, 0f, 0f), Vector3.zero,
			new ContactPoint(new Vector3(1.2f, 0f, 0f), new Vector3(-1f, 0f, 0f), null, wall),
			new ContactPoint(new Vector3(-1.2f, 0f, 0f), Vector3.right, null, wall)));
		Assert.Equal(1990f, damage.health);
		Assert.InRange(mesh.vertices[0].x, 0.69f, 0.72f);
		Assert.InRange(mesh.vertices[1].x, -0.72f, -0.69f);
		Assert.Equal(start[2], mesh.vertices[2]);
		Assert.True(alive.activeSelf);
		Assert.False(dead.activeSelf);

		// A 2000 m/s hit takes health below 0, swaps Playing for Dead and dents the front vertex
		// from z 1 to about 0.11.
		damage.OnCollisionEnter(new Collision(wall, new Vector3(0f, 0f, -2000f), Vector3.zero,
			new ContactPoint(new Vector3(0f, 0f, 1.2f), new Vector3(0f, 0f, -1f), null, wall)));
		Assert.True(damage.health < 0f);
		Assert.False(alive.activeSelf);
		Assert.True(dead.activeSelf);
		Assert.InRange(mesh.vertices[2].z, 0.1f, 0.12f);

		damage.Restore();
		// Restore puts all three vertices back where they started.
		Assert.Equal(start, mesh.vertices);
	}

	// Job 4: sliding wheels lay marks through the three skid emitters (each wheel one trail)
	// and through SimpleLand's TireMarksRenderer.
	[Fact]
	public void SlidingWheelsLaySkidMarksAndTireMarks()
	{
		SbCarController car = null;
		Rigidbody body = null;
		TireMarksRenderer tires = null;
		EngineHost.Build(() =>
		{
			Ground();
			tires = new GameObject("TireMarks").AddComponent<TireMarksRenderer>();
			car = ArcadeCar<SbCarController>(out body);
			var prefab = new GameObject("SkidmarksPrefab");
			// The prefab sits 100 m down and, with its own Skidmarks, is the one instance present
			// before any slide.
			prefab.transform.position = new Vector3(0f, -100f, 0f);
			prefab.AddComponent<Skidmarks>();
			// Each axle carries two WheelColliders, one at (-0.8, 0, 0.25) and one at (0.8, 0,
			// -0.25) about the axle; axles at z 1, 0 and -1 put the six wheels at 1.25, 0.75,
			// 0.25, -0.25, -0.75 and -1.25.
			GameObject Axle(string name, float z)
			{
				var axle = Child(car.gameObject, name, new Vector3(0f, 0f, z)).gameObject;
				axle.AddComponent<WheelCollider>().center = new Vector3(-0.8f, 0f, 0.25f);
				axle.AddComponent<WheelCollider>().center = new Vector3(0.8f, 0f, -0.25f);
				return axle;
			}
			var e1 = Axle("Front", 1f).AddComponent<SkidmarkEmitter>();
			e1.skidMarksPrefabl = e1.skidMarksPrefabr = prefab;
			var e2 = Axle("Middle", 0f).AddComponent<SkidmarkEmitterFull>();
			e2.skidMarksPrefabl = e2.skidMarksPrefabr = prefab;
			var e3 = Axle("Rear", -1f).AddComponent<SkidmarkEmitterRear>();
			e3.skidMarksPrefabl = e3.skidMarksPrefabr = prefab;
		});

		// Rolling straight at 10 m/s for ten frames lays nothing: only the prefab's Skidmarks
		// exists.
		body.velocity = new Vector3(0f, 0f, 10f);
		EngineHost.Frame(10);
		Assert.Single(Object.FindObjectsOfType<Skidmarks>());

		// Ten frames sliding sideways at 10 m/s, during which each wheel must mark.
		body.velocity = new Vector3(10f, 0f, 0f);
		EngineHost.Frame(10);
		// Each emitter's two wheels sit a quarter metre before and behind its axle: both lay marks.
		var marks = Object.FindObjectsOfType<Skidmarks>().SelectMany(s => s.lines.Where(l => l.intensity > 0f)).ToList();
		// Each wheel's offset along z must have a mark whose first vertex lies 0.02 above the
		// ground's top.
		foreach (float z in new[] { 1.25f, 0.75f, 0.25f, -0.25f, -0.75f, -1.25f })
			Assert.Contains(marks, m => Mathf.Abs(m.stdv[0].z - car.transform.position.z - z) < 0.01f && Mathf.Abs(m.stdv[0].y - 0.02f) < 0.001f);
		// One trail a wheel beside the prefab, each joining its marks with quads.
		var trails = Object.FindObjectsOfType<Skidmarks>().Where(s => s.name != "SkidmarksPrefab").ToList();
		// Three emitters of two wheels each make six trails.
		Assert.Equal(6, trails.Count);
		Assert.All(trails, s => Assert.NotEmpty(s.GetComponent<MeshFilter>().mesh.vertices));

		// The tire-mark mesh must have vertices past x 1, where the slide carried the car, at the
		// same 0.02 height.
		Vector3[] vertices = tires.GetComponent<MeshFilter>().mesh.vertices;
		Assert.Contains(vertices, v => v.x > 1f && Mathf.Abs(v.y - 0.02f) < 0.001f);
	}

	// Job 5: a PaintButton's colour reaches CarPaint through GameGUI, paints the body and its
	// children, and is saved through GameData.
	[Fact]
	public void PaintButtonPaintsTheCarAndItsPartsAndSavesTheColour()
	{
		GameObject body = null, door = null, button = null;
		EngineHost.Build(() =>
		{
			body = new GameObject("Body");
			body.AddComponent<MeshRenderer>().material = Paint();
			body.AddComponent<CarPaint>();
			door = Child(body, "Door", Vector3.zero).gameObject;
			door.AddComponent<MeshRenderer>().material = Paint();
			door.AddComponent<CarPaint>();
			button = new GameObject("Red");
			button.AddComponent<Image>().color = Color.red;
			button.AddComponent<PaintButton>().GuiCallName = StringTable.GetString1363();
		});
		EngineHost.Frame();
		// Before any click, the saved spec under that key is empty.
		Assert.Equal("", GameData.GetCarSpec(StringTable.GetString1353()));

		// One click on the red button must paint both the body and its child door red and save a
		// non-empty spec.
		EventSystem.Click(button, Vector2.zero);
		EngineHost.Frame();
		Assert.Equal(Color.red, body.GetComponent<MeshRenderer>().material.color);
		Assert.Equal(Color.red, door.GetComponent<MeshRenderer>().material.color);
		Assert.NotEqual("", GameData.GetCarSpec(StringTable.GetString1353()));
	}

	// Job 6: FlyingCar, HeliCar, SubCar and both hovercraft, each from their own input.
	[Fact]
	public void SpecialVehiclesFlyDiveAndHoverFromTheirOwnInput()
	{
		// FlyingCar: the engine tilts the wheels into rotors that lift; up/down turns the thrust.
		FlyingCar flyer = null;
		Rigidbody body = null;
		EngineHost.Build(() => flyer = ArcadeCar<FlyingCar>(out body));
		GameGUI.Call("FlyingCar,StartOnOff", true);
		// 0.3 on the vertical axis for sixty frames: the car climbs past 1 m/s and wheel 0 carries
		// 90 torque, 0.3 of the 300 that full throttle gave the arcade car.
		CrossInput.SetAxis("Vertical(W/S)", 0.3f);
		EngineHost.Frame(60);
		Assert.True(body.velocity.y > 1f);
		Assert.Equal(90f, flyer.Wheels[0].Collider.motorTorque, 3);
		float climb = body.velocity.y;
		// The up/down toggle flips the torque to -90 and takes more than 1 m/s off the climb in
		// thirty frames.
		GameGUI.Call("FlyingCar.up/down", true);
		EngineHost.Frame(30);
		Assert.True(body.velocity.y < climb - 1f);
		Assert.Equal(-90f, flyer.Wheels[0].Collider.motorTorque, 3);

		// HeliCar: the rotor that AnimWing starts spins up with the throttle and lifts.
		EngineHost.Reset();
		// Reset and clear between vehicles, so GameGUI callbacks and axes from the flyer do not
		// reach the helicopter.
		ClearGameState();
		HeliCar heli = null;
		EngineHost.Build(() =>
		{
			heli = ArcadeCar<HeliCar>(out body);
			heli.TiltPivot = Child(heli.gameObject, "Tilt", Vector3.up);
			heli.YawPivot = Child(heli.gameObject, "Yaw", Vector3.up);
			heli.RotorPivot = Child(heli.gameObject, "Rotor", Vector3.up);
			Child(heli.gameObject, "Wing", Vector3.up).gameObject.AddComponent<AnimWing>();
		});
		// Ten frames of full throttle before the rotor event give no lift.
		CrossInput.SetAxis(StringTable.liss(), 1f);
		EngineHost.Frame(10);
		Assert.Equal(0f, body.velocity.y);
		// The rotor animation's event, as the Animator sends it.
		heli.GetComponentInChildren<AnimWing>().SendMessage("resetkanat", 1);
		// After the event, sixty frames leave the helicopter running, climbing past 1 m/s, with
		// its rotor turned.
		EngineHost.Frame(60);
		Assert.True(heli.IsRunning);
		Assert.True(body.velocity.y > 1f);
		Assert.NotEqual(Quaternion.identity, heli.RotorPivot.localRotation);

		// SubCar: floats on its Buoyancy, dives by lowering its volume, and in vessel mode its
		// wheels thrust; the forklift toggle reverses them and boost shakes the camera.
		EngineHost.Reset();
		ClearGameState();
		SubCar sub = null;
		Buoyancy buoyancy = null;
		EngineHost.Build(() =>
		{
			MainCamera();
			new GameObject("Shake").AddComponent<CameraShake>();
			new GameObject("Water").AddComponent<WaterLevel>();
			sub = ArcadeCar<SubCar>(out body);
			// The sub is the one car here with gravity, plus a drag of 1.
			body.useGravity = true;
			body.drag = 1f;
			buoyancy = Child(sub.gameObject, "Float", Vector3.zero).gameObject.AddComponent<Buoyancy>();
			sub.spraySystem = Child(sub.gameObject, "Spray", Vector3.zero).gameObject.AddComponent<ParticleSystem>();
		});
		// Three hundred frames settle it floating between 0.3 and 0.7 below the water at 0.
		EngineHost.Frame(300);
		Assert.InRange(sub.transform.position.y, -0.7f, -0.3f);
		// Holding the vertical axis for five hundred frames brings the buoyancy volume down to
		// 0.05, the GUI value to 0.95 and the sub below 3 m.
		CrossInput.SetAxis(StringTable.verticalMovement(), 1f);
		EngineHost.Frame(500);
		Assert.Equal(0.05f, buoyancy.volume);
		Assert.Equal(0.95f, (float)GameGUI.Get(StringTable.GetText109()), 3);
		Assert.True(sub.transform.position.y < -3f);
		CrossInput.SetAxis(StringTable.verticalMovement(), 0f);

		// Vessel mode and boost on, then full throttle: wheel 0 drives at 300, the shake is
		// 0.25–0.3 and the sub moves faster than 0.3 m/s on the flat.
		GameGUI.Call(StringTable.vessel(), true);
		GameGUI.Call(StringTable.boost(), true);
		CrossInput.SetAxis(StringTable.GetText272(), 1f);
		EngineHost.Frame(20);
		Assert.Equal(300f, sub.Wheels[0].Collider.motorTorque);
		Assert.InRange(CameraShake.Instance.ShakeAmount, 0.25f, 0.3f);
		Vector3 thrust = body.velocity;
		thrust.y = 0f;
		Assert.True(thrust.magnitude > 0.3f);
		// The forklift toggle flips wheel 0 to -300.
		GameGUI.Call(StringTable.forklift(), true);
		EngineHost.Frame(10);
		Assert.Equal(-300f, sub.Wheels[0].Collider.motorTorque);
		// The velocity change since then, flattened, must point against the earlier thrust.
		Vector3 reversed = body.velocity - thrust;
		reversed.y = 0f;
		Assert.True(Vector3.Dot(thrust, reversed) < 0f);

		// Hovercraft: lift and forward axes; Hovercraft2: its thrust axis, with engine pitch.
		EngineHost.Reset();
		ClearGameState();
		Rigidbody hover = null, hover2 = null, flipped = null;
		AudioSource engine = null;
		EngineHost.Build(() =>
		{
			hover = new GameObject("Hover").AddComponent<Rigidbody>();
			hover.gameObject.AddComponent<Hovercraft>();
			flipped = new GameObject("Flipped").AddComponent<Rigidbody>();
			flipped.useGravity = false;
			// Tipped 135° about x, past its side at 90°; after one frame its x angular velocity
			// must be negative, turning it back.
			flipped.transform.rotation = Quaternion.Euler(135f, 0f, 0f);
			flipped.gameObject.AddComponent<Hovercraft>();
			hover2 = new GameObject("Hover2").AddComponent<Rigidbody>();
			hover2.useGravity = false;
			var h2 = hover2.gameObject.AddComponent<Hovercraft2>();
			h2.ThrustPoint = Child(hover2.gameObject, "Thrust", Vector3.zero);
			engine = h2.EngineSound = hover2.gameObject.AddComponent<AudioSource>();
		});
		// Three axes held at 1 feed both hovercraft: lift, forward, and Hovercraft2's thrust.
		CrossInput.SetAxis(StringTable.charactergrav(), 1f);
		CrossInput.SetAxis(StringTable.horizontalMovement(), 1f);
		CrossInput.SetAxis("Replay_Mouse_Y", 1f);
		// A craft tipped past its side is turned back towards upright, not further over.
		EngineHost.Frame();
		Assert.True(flipped.angularVelocity.x < 0f);
		EngineHost.Frame(24);
		// Twenty-four more frames: the first hovercraft rises and moves forward past 3 m/s each,
		// and Hovercraft2 passes 50 m/s with its engine pitch above 1.
		Assert.True(hover.velocity.y > 3f);
		Assert.True(hover.velocity.z > 3f);
		Assert.True(hover2.velocity.z > 50f);
		Assert.True(engine.pitch > 1f);
	}

	// Job 7: Selector's next and previous ids swap the shown vehicle and hand it to the game as
	// the player, whom the chase camera then follows.
	[Fact]
	public void SelectorSwitchesTheVehicleAndMakesItThePlayer()
	{
		GameObject first = null, carA = null, carB = null;
		Transform spawn = null;
		VelocityFollow follow = null;
		EngineHost.Build(() =>
		{
			first = new GameObject("First");
			first.AddComponent<Rigidbody>().useGravity = false;
			// GameManager starts with First as the player; the first switch must destroy it.
			new GameObject("GameManager").AddComponent<GameManager>().Player = first;
			var rig = new GameObject("Rig");
			Child(rig, "Pivot", Vector3.zero);
			Child(rig, "Camera", Vector3.zero).gameObject.AddComponent<Camera>();
			follow = rig.AddComponent<VelocityFollow>();
			carA = new GameObject("CarA");
			carA.AddComponent<Rigidbody>().useGravity = false;
			// Both prefabs are inactive; the clones must come out active at the spawn point.
			carA.SetActive(false);
			carB = new GameObject("CarB");
			carB.AddComponent<Rigidbody>().useGravity = false;
			carB.SetActive(false);
			spawn = new GameObject("Spawn").transform;
			spawn.position = new Vector3(5f, 0f, 5f);
			var selector = new GameObject("Selector").AddComponent<Selector>();
			selector.CharacterPrefabs = new[] { carA, carB };
			selector.SpawnPoint = spawn;
		});
		EngineHost.Frame();

		// The next id gives a CarB clone, which takes the spawn position and the expected tag, and
		// becomes both the player and the follow target.
		GameGUI.Call(StringTable.livu());
		EngineHost.Frame();
		GameObject player = GameManager.GetPlayer();
		Assert.Equal("CarB(Clone)", player.name);
		Assert.True(player.activeSelf);
		Assert.Equal(spawn.position, player.transform.position);
		Assert.Equal(StringTable.likv(), player.tag);
		Assert.Same(player.transform, follow.GetTarget());
		// Unity's bool conversion of a destroyed object is false, so the first player is gone.
		Assert.False(first);

		GameGUI.Call(StringTable.livv());
		EngineHost.Frame();
		Assert.Equal("CarA(Clone)", GameManager.GetPlayer().name);
		// The previous id gives a CarA clone and destroys the CarB one.
		Assert.False(player);
		Assert.Same(GameManager.GetPlayer().transform, follow.GetTarget());

		// In Move mode the platform runs out 10 m over 2 s, the next car is spawned at the far end,
		// and the platform comes back.
		var mover = Object.FindObjectOfType<Selector>();
		var platform = new GameObject("Platform");
		// Switched to Move mode after the build, with a linear 0-to-1 curve and a 10 m offset
		// along x.
		mover.Mode = Selector.SelectorType.Move;
		mover.AnimatedObject = platform;
		mover.MoveOffset = new Vector3(10f, 0f, 0f);
		mover.MoveCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
		GameGUI.Call(StringTable.livu());
		EngineHost.Frame(50);
		// Fifty frames in, the platform is between 4 and 6 m, about halfway, and the player has
		// not changed yet.
		Assert.InRange(platform.transform.position.x, 4f, 6f);
		Assert.Equal("CarA(Clone)", GameManager.GetPlayer().name);
		// Within fifty-five more frames the CarB clone is the player, and a hundred after that the
		// platform is back within 0.2 of 0.
		EngineHost.Frame(55);
		Assert.Equal("CarB(Clone)", GameManager.GetPlayer().name);
		EngineHost.Frame(100);
		Assert.InRange(platform.transform.position.x, 0f, 0.2f);
	}

	// Job 8: BikeSwitch picks a bike and points the BikeCamera at its camera points; the camera
	// writes the inputs into BikeControl and shows its readings.
	[Fact]
	public void BikeSwitchSelectsABikeThatTheBikeCameraDrivesAndShows()
	{
		BikeControl[] bikes = new BikeControl[2];
		BikeCamera cam = null;
		BikeSwitch choose = null;
		EngineHost.Build(() =>
		{
			for (int i = 0; i < 2; i++)
			{
				var bike = new GameObject("Bike" + i);
				bike.transform.position = new Vector3(i * 10f, 0f, 0f);
				bike.AddComponent<Rigidbody>().useGravity = false;
				bikes[i] = bike.AddComponent<BikeControl>();
				// Each bike has one camera point 2 m up and 3 m ahead, and both looks at and
				// drives its own transform.
				bikes[i].m_dataMgr.cameraPoints.Add(Child(bike, "Point", new Vector3(0f, 2f, 3f)));
				bikes[i].m_dataMgr.lookTarget = bike.transform;
				bikes[i].bike_settings.bikeTransform = bike.transform;
			}
			var rig = new GameObject("BikeCamera");
			rig.AddComponent<Camera>();
			cam = rig.AddComponent<BikeCamera>();
			cam.Target = bikes[0].transform;
			cam.Ui = new BikeCamera.BikeUIClass
			{
				g_bar_b = new GameObject("Rpm").AddComponent<Image>(),
				g_bar = new GameObject("Nitro").AddComponent<Image>(),
				g_txt = new GameObject("Speed").AddComponent<Text>(),
				g_gst = new GameObject("Gas").AddComponent<Text>(),
			};
			choose = new GameObject("Switch").AddComponent<BikeSwitch>();
			choose.Bikes = new[] { bikes[0].transform, bikes[1].transform };
			choose.CameraRig = rig.transform;
		});
		EngineHost.Frame();

		// Selecting bike 1 sets the camera's target, hands it the same cameraPoints list instance
		// and flags only bike 1 as selected.
		choose.SelectBike(1);
		Assert.Same(bikes[1].transform, cam.Target);
		Assert.Same(bikes[1].m_dataMgr.cameraPoints, cam.CameraPoints);
		Assert.True(bikes[1].m_selectBike);
		Assert.False(bikes[0].m_selectBike);
		EngineHost.Frame();

		// Engine on and full throttle through the camera for fifty frames: bike 1 runs at 17–19
		// mph and past 2800 rpm while bike 0 stays still, and the camera's texts show the
		// truncated mph and the gasoline amount.
		cam.SetEngine(true);
		cam.SetThrottle(1f);
		EngineHost.Frame(50);
		Assert.True(bikes[1].motor_on);
		Assert.InRange(bikes[1].bike_speed_mph, 17f, 19f);
		Assert.True(bikes[1].engine_rpm > 2800f);
		Assert.Equal(Vector3.zero, bikes[0].GetComponent<Rigidbody>().velocity);
		Assert.Equal(((int)bikes[1].bike_speed_mph).ToString(), cam.Ui.g_txt.text);
		Assert.Equal(bikes[1].gasoline_amount.ToString(), cam.Ui.g_gst.text);
		// The chase view holds the camera 5 m from a point 1 m above the bike.
		Assert.Equal(5f, Vector3.Distance(cam.transform.position, bikes[1].transform.position + Vector3.up), 2);

		// C switches to the bike's camera point, putting the camera exactly on it.
		Input.SetKey(KeyCode.C, true);
		EngineHost.Frame();
		Assert.Equal(bikes[1].m_dataMgr.cameraPoints[0].position, cam.transform.position);

		// A 20 m/s hit with no collider wrecks the bike and stops its motor.
		bikes[1].SendMessage("OnCollisionEnter", new Collision(null, new Vector3(0f, 0f, 20f), Vector3.zero));
		EngineHost.Frame();
		Assert.True(bikes[1].bike_is_destroyed);
		Assert.False(bikes[1].motor_on);
	}

	// Job 9: cameraControl and carCamera keep the main camera on the car.
	[Fact]
	public void ChaseCamerasFollowTheCar()
	{
		CarController car = null;
		Rigidbody body = null;
		Camera main = null;
		cameraControl orbit = null;
		EngineHost.Build(() =>
		{
			main = MainCamera();
			car = WheelCar(out body);
			orbit = new GameObject("Orbit").AddComponent<cameraControl>();
			orbit.Vehicle = car;
			orbit.FollowTarget = car.transform;
		});
		// At 10 m/s forward for twenty frames, the orbit camera stays 5 m from the car and behind
		// it on z.
		body.velocity = new Vector3(0f, 0f, 10f);
		EngineHost.Frame(20);
		Assert.Equal(5f, Vector3.Distance(main.transform.position, car.transform.position), 3);
		Assert.True(main.transform.position.z < car.transform.position.z);

		// The orbit camera is switched off, so only the chase camera moves the main camera.
		orbit.enabled = false;
		var chase = new GameObject("Chase").AddComponent<carCamera>();
		chase.CarTarget = car;
		chase.FollowTransform = car.transform;
		EngineHost.Frame(20);
		Vector3 look = car.transform.position + Vector3.up;
		// The look point is 1 m above the car; the chase camera must sit 6.5–7.5 m behind it at
		// its height, aimed at it within a degree, with a 40–45° field of view.
		Assert.InRange(look.z - main.transform.position.z, 6.5f, 7.5f);
		Assert.Equal(look.y, main.transform.position.y, 3);
		Assert.Equal(0f, Vector3.Angle(main.transform.forward, look - main.transform.position), 1);
		Assert.InRange(main.fieldOfView, 40f, 45f);
	}
}
