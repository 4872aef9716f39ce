using System.Linq;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class AircraftTests : EngineTest
{
	public AircraftTests()
	{
		GameGUI.Callbacks.Clear();
		CrossInput.Axes.Clear();
	}

	public override void Dispose()
	{
		LayerMask.SetLayerName(9, null);
		base.Dispose();
	}

	// A straight line through the origin (Hermite keys with the line's slope), and a constant.
	static AnimationCurve Line(float slope)
	{
		return new AnimationCurve(new Keyframe(-180f, -180f * slope, slope, slope), new Keyframe(180f, 180f * slope, slope, slope));
	}

	static AnimationCurve Flat(float value)
	{
		return new AnimationCurve(new Keyframe(0f, value));
	}

	static T Child<T>(Component parent, string name) where T : Component
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	// An aircraft of a tonne with the gear holding it up (the stand-in has no contact solver, so no
	// gravity), an engine 2 m ahead, and behind it a wing of 10 m by 2 m, lift 0.1 a degree, drag 0.05.
	static Aircraft MakeAircraft(Vector3 position, out Wing wing)
	{
		var plane = new GameObject("Plane").AddComponent<Aircraft>();
		plane.transform.position = position;
		plane.GetComponent<Rigidbody>().mass = 1000f;
		plane.GetComponent<Rigidbody>().useGravity = false;
		plane.Controller.SetSource(InputController.InputSource.Script);
		Child<Engine>(plane, "Engine").transform.localPosition = new Vector3(0f, 0f, 2f);
		wing = Child<Wing>(plane, "Wing");
		wing.Chord = 2f;
		wing.GetComponent<Aerofoil>().LiftCurve = Line(0.1f);
		wing.GetComponent<Aerofoil>().DragCurve = Flat(0.05f);
		return plane;
	}

	// Job 1: full throttle gives the engine's thrust; its wash over the wing (set at 5 degrees) lifts the
	// aircraft at rest, doubled by the ground effect 2 m over the ground; the gear, brake and nosewheel
	// act, its 1 s clip and 10 s sound stopping once the clip has run; it speeds up and climbs, and the
	// readouts follow.
	[Fact]
	public void ThrottleWashAndGroundEffectLiftTheAircraftAndTheGearBrakeAndNosewheelAct()
	{
		Aircraft plane = null;
		Wing wing = null;
		WheelCollider wheel = null;
		EngineHost.Build(() =>
		{
			new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(1000f, 1f, 1000f);
			plane = MakeAircraft(new Vector3(0f, 2.5f, 0f), out wing);
			var gear = plane.gameObject.AddComponent<LandingGear>();
			gear.PilotInput.SetSource(InputController.InputSource.Script);
			gear.GearSound = AudioClip.Create("gear", 441000, 1, 44100, false);
			gear.GearAnimationObject = plane.gameObject;
			gear.AnimationClipName = "gear";
			plane.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "gear", length = 1f };
			wing.transform.localRotation = Quaternion.Euler(-5f, 0f, 0f);
			var ground = wing.gameObject.AddComponent<GroundEffect>();
			ground.GroundLiftCurve = Flat(2f);
			ground.GroundDragCurve = Flat(1f);
			var wash = wing.gameObject.AddComponent<PropWash>();
			wash.SourceEngine = plane.GetComponentInChildren<Engine>();
			wash.WashSamples = new[] { true };
			wheel = Child<WheelCollider>(plane, "NoseWheel");
			wheel.gameObject.AddComponent<SteerableNosewheel>().SteerInput.SetSource(InputController.InputSource.Script);
			wheel.gameObject.AddComponent<WheelBrake>().BrakeInput.SetSource(InputController.InputSource.Script);
		});
		plane.Controller.SetAxis(1f);
		wheel.GetComponent<SteerableNosewheel>().SteerInput.SetAxis(0.5f);
		wheel.GetComponent<WheelBrake>().BrakeInput.SetButton(true);
		EngineHost.Frame();

		// The thrust and the wing's forces act together at the step: 20 m/s of wash over 20 m², 5 degrees.
		var body = plane.GetComponent<Rigidbody>();
		float q = 0.5f * 1.225f * 20f * 20f * 20f;
		Assert.Equal(10000f, plane.GetThrust());
		Assert.Equal(5f, wing.aoADeg, 3);
		Assert.Equal(0.5f * q * 2f / 1000f * 0.02f, body.velocity.y, 4);
		Assert.Equal((10000f - 0.05f * q) / 1000f * 0.02f, body.velocity.z, 4);
		Assert.Equal(15f, wheel.transform.localEulerAngles.y, 3);
		Assert.Equal(10000f, wheel.brakeTorque);

		wheel.GetComponent<WheelBrake>().BrakeInput.SetButton(false);
		plane.GetComponent<LandingGear>().PilotInput.SetButton(true);
		EngineHost.Frame();
		Assert.Equal(0f, wheel.brakeTorque);
		Assert.False(wheel.enabled);
		Assert.Equal(0.04f, body.drag);
		Assert.True(plane.GetComponent<AudioSource>().isPlaying);

		EngineHost.Frame(100);
		Assert.False(plane.GetComponent<Animation>().IsPlaying("gear"));
		Assert.False(plane.GetComponent<AudioSource>().isPlaying);
		Assert.InRange(plane.GetAirspeedKnots(), 30f, 40f);
		Assert.InRange(plane.GetAltitudeFeet(), 6f * 3.28f, 8f * 3.28f);
	}

	static NeedleInstrument Needle(Aircraft plane, NeedleInstrument.InstrumentSource source)
	{
		// From -180 to 180 over -180 to 180 degrees: the needle's angle is the reading.
		var needle = Child<NeedleInstrument>(plane, source.ToString());
		needle.source = source;
		needle.MinValue = needle.StartAngle = -180f;
		needle.MaxValue = needle.SweepAngle = 180f;
		return needle;
	}

	static float Angle(float euler)
	{
		return Mathf.DeltaAngle(0f, euler);
	}

	// Job 2: a drag on the yoke (dead zone 0.2) reaches the rudder pedal through CrossInput, the throttle
	// stick reads the throttle limit by reflection, the attitude indicator and the needles show the
	// aircraft's attitude, and the stall warner sounds past 12 degrees.
	[Fact]
	public void ControlsMoveWithTheirInputsAndTheInstrumentsShowTheAircraft()
	{
		Aircraft plane = null;
		Wing wing = null;
		YokePad yoke = null;
		EngineHost.Build(() =>
		{
			plane = MakeAircraft(Vector3.zero, out wing);
			plane.ThrottleLimit = 0.5f;
			wing.gameObject.AddComponent<StallWarner>().StallWarningSound = AudioClip.Create("stall", 44100, 1, 44100, false);
			yoke = new GameObject("Yoke").AddComponent<YokePad>();
			yoke.transform.position = new Vector3(200f, 200f, 0f);
			yoke.DragLimit = 100f;
			yoke.DeadZone = 0.2f;
			Child<RudderPedal>(plane, "Pedal").input.AxisName = StringTable.GetText271();
			var stick = Child<ThrottleStick>(plane, "Stick");
			stick.input.SetSource(InputController.InputSource.Reflection);
			stick.input.SourceComponent = plane;
			stick.input.MemberName = "ThrottleLimit";
			Child<AttitudeIndicator>(plane, "Ball");
			Needle(plane, NeedleInstrument.InstrumentSource.Pitch);
			Needle(plane, NeedleInstrument.InstrumentSource.RollAngle);
			Needle(plane, NeedleInstrument.InstrumentSource.Heading);
		});
		EngineHost.Frame(2);
		EventSystem.PointerDown(yoke.gameObject, new Vector2(200f, 200f));
		EventSystem.Drag(new Vector2(260f, 200f));
		plane.transform.rotation = Quaternion.Euler(-10f, 90f, 0f);
		EngineHost.Frame();

		// 60 px of 100, past the 0.2 dead zone: half way.
		Assert.Equal(0.05f, plane.transform.Find("Pedal").localPosition.z, 4);
		Assert.Equal(7.5f, plane.transform.Find("Stick").localEulerAngles.x, 3);
		Assert.Equal(-10f, Angle(plane.transform.Find("Ball").localEulerAngles.x), 3);

		// Nose 10 degrees up, heading east, banked 20; flying 15 degrees under the nose stalls the wing.
		plane.transform.rotation = Quaternion.Euler(-10f, 90f, 20f);
		plane.GetComponent<Rigidbody>().velocity = plane.transform.TransformDirection(Quaternion.Euler(15f, 0f, 0f) * Vector3.forward) * 30f;
		EngineHost.Frame();
		Assert.Equal(10f, Angle(plane.transform.Find("Pitch").localEulerAngles.z), 3);
		Assert.Equal(20f, Angle(plane.transform.Find("RollAngle").localEulerAngles.z), 3);
		Assert.Equal(90f, Angle(plane.transform.Find("Heading").localEulerAngles.z), 3);
		Assert.True(wing.GetComponent<AudioSource>().isPlaying);

		plane.GetComponent<Rigidbody>().velocity = plane.transform.forward * 30f;
		EngineHost.Frame();
		Assert.False(wing.GetComponent<AudioSource>().isPlaying);
	}

	// Job 3: the "wing" id folds the wings (Animator "Out", the clip forward) and takes the aircraft out of
	// flight; AnimWing's animation events stop and restart the wings' lift, play the wing sound and run the
	// rotor; extending brings the aircraft back. The WingFlappers set their poses, WingFlapper's from
	// PlayerPrefs, and rewrite the saved "MachinePos".
	[Fact]
	public void TheWingIdFoldsAndExtendsTheWingsAndTheirEventsReachTheAircraftTheRotorAndTheSounds()
	{
		Aircraft plane = null;
		Wing wing = null;
		KanatController kanat = null;
		AnimWing anim = null;
		HeliCar heli = null;
		var sound = AudioClip.Create("open", 44100, 1, 44100, false);
		EngineHost.Build(() =>
		{
			plane = MakeAircraft(Vector3.zero, out wing);
			heli = plane.gameObject.AddComponent<HeliCar>();
			heli.Wheels = new SimpleLand.Wheel[0];
			heli.TiltPivot = heli.YawPivot = heli.RotorPivot = Child<Transform>(plane, "Rotor");
			kanat = Child<KanatController>(plane, "Wings");
			kanat.gameObject.AddComponent<Animator>();
			kanat.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "fold" };
			anim = kanat.gameObject.AddComponent<AnimWing>();
			anim.wingTransform = Child<Transform>(kanat, "Blade");
			anim.clips = new[] { new AnimWing.WingSoundClip { ClipName = "open", Sound = sound } };
		});
		EngineHost.Frame();
		var fold = kanat.GetComponent<Animation>()["fold"];
		Assert.Equal(-1f, fold.speed);

		GameGUI.Call("wing", true);
		Assert.True(kanat.GetComponent<Animator>().GetBool("Out"));
		Assert.Equal(1f, fold.speed);
		Assert.False(wing.gameObject.activeSelf);
		anim.gameObject.SendMessage("SetWings", 1);
		anim.gameObject.SendMessage("PlayClipByName", "open");
		anim.gameObject.SendMessage("resetkanat", 1);
		Assert.False(wing.enabled);
		Assert.Contains(sound, AudioSource.PlayedClips);
		Assert.True(heli.IsRunning);

		anim.wingTransform.localEulerAngles = new Vector3(0f, 90f, 0f);
		GameGUI.Call("wing", false);
		anim.gameObject.SendMessage("resetkanat", 0);
		Assert.False(kanat.GetComponent<Animator>().GetBool("Out"));
		Assert.Equal(-1f, fold.speed);
		Assert.True(wing.gameObject.activeSelf);
		Assert.False(wing.enabled);
		anim.gameObject.SendMessage("SetWings", 0);
		Assert.True(wing.enabled);
		Assert.False(heli.IsRunning);
		EngineHost.Frame(50);
		Assert.InRange(anim.wingTransform.localEulerAngles.y, 0f, 1f);

		PlayerPrefs.SetFloat("Kanat0", 200f);
		var opened = new AnimWing.WingSoundClip { IsOpening = true };
		var flapper = Child<WingFlapper>(plane, "Flapper");
		var full = Child<WingFlapperFull>(plane, "Full");
		flapper.LeftWing = Child<Transform>(flapper, "Left");
		flapper.RightWing = Child<Transform>(flapper, "Right");
		flapper.LeftWingClips = new[] { opened };
		flapper.RightWingClips = full.LeftWingClips = full.RightWingClips = new AnimWing.WingSoundClip[0];
		full.LeftWing = Child<Transform>(full, "Left");
		full.RightWing = Child<Transform>(full, "Right");
		flapper.SendMessage("SetWings");
		full.SendMessage("SetWings");
		Assert.Equal(new Vector3(0f, 200f, 0f), flapper.LeftWing.localEulerAngles);
		Assert.Equal(new Vector3(18f, 0f, 0f), flapper.RightWing.localEulerAngles);
		Assert.False(opened.IsOpening);
		Assert.Equal(new Vector3(357.5f, 150f, 0f), full.LeftWing.localEulerAngles);
		Assert.Equal(new Vector3(355f, 210f, 0f), full.RightWing.localEulerAngles);
		flapper.UpdateWingAngle();
		Assert.Equal("851#673#752#270##38##38#1*3#0", PlayerPrefs.GetString("MachinePos"));
		// With no fold running the open wing rests at its open pose.
		EngineHost.Frame(5);
		Assert.Equal(new Vector3(0f, 150f, 0f), full.LeftWing.localEulerAngles);
	}

	// Job 4: the fuze locks the first target on its layer ahead; its GUI id fires the weapons in turn,
	// each shell aimed at the target.
	[Fact]
	public void TheFuzeLocksATargetAheadAndItsIdFiresTheNextWeaponAtIt()
	{
		LayerMask.SetLayerName(9, StringTable.GetText105());
		GameObject shell = null, target = null;
		Weapon left = null, right = null;
		EngineHost.Build(() =>
		{
			shell = new GameObject("Shell");
			shell.AddComponent<Rigidbody>().useGravity = false;
			target = new GameObject("Target");
			target.layer = 9;
			target.transform.position = new Vector3(3f, 0f, 400f);
			target.AddComponent<BoxCollider>().size = Vector3.one * 10f;
			var fuze = new GameObject("Plane").AddComponent<FuzeController>();
			left = Child<Weapon>(fuze, "Left");
			left.transform.localPosition = new Vector3(-2f, 0f, 0f);
			right = Child<Weapon>(fuze, "Right");
			right.transform.localPosition = new Vector3(2f, 0f, 0f);
			left.Projectile = right.Projectile = shell;
		});
		EngineHost.Frame();
		Assert.Same(target, left.TargetObject);
		Assert.Same(target, right.TargetObject);

		GameGUI.Call(StringTable.list());
		GameGUI.Call(StringTable.list());
		var shots = Object.FindObjectsOfType<Rigidbody>().Where(b => b.gameObject != shell).OrderBy(b => b.transform.position.x).ToArray();
		Assert.Equal(2, shots.Length);
		Assert.Equal(left.transform.position, shots[0].transform.position);
		Assert.Equal(right.transform.position, shots[1].transform.position);
		foreach (var shot in shots)
			Assert.True(Vector3.Angle(shot.velocity, target.transform.position - shot.transform.position) < 0.01f);
		Assert.Equal(200f, shots[0].velocity.magnitude, 3);
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f);
	}

	static void AssertLooksAt(Transform camera, Vector3 point)
	{
		Assert.True(Vector3.Angle(camera.forward, point - camera.position) < 0.01f);
	}

	// Job 5: the aircraft starts on its first camera, the cockpit; switched in turn, the tower camera
	// watches from its place and zooms on its axis, the orbit camera sits behind and above, the
	// velocity camera drifts beside at the speed it took, and the cockpit turns by the mouse while its
	// button is held.
	[Fact]
	public void TheAircraftCamerasEachSetTheMainCameraAsTheySetOut()
	{
		Aircraft plane = null;
		Wing wing = null;
		Camera main = null;
		CockpitCam cockpit = null;
		TowerCam tower = null;
		OrbitCam orbit = null;
		VelocityCam chase = null;
		EngineHost.Build(() =>
		{
			main = new GameObject("Main").AddComponent<Camera>();
			main.tag = "MainCamera";
			plane = MakeAircraft(new Vector3(0f, 100f, 0f), out wing);
			plane.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 50f);
			cockpit = Child<CockpitCam>(plane, "Cockpit");
			cockpit.transform.localPosition = new Vector3(0f, 1f, 2f);
			tower = Child<TowerCam>(plane, "Tower");
			tower.transform.position = new Vector3(100f, 20f, 0f);
			tower.TowerZoomAxisName = "Zoom";
			orbit = Child<OrbitCam>(plane, "Orbit");
			chase = Child<VelocityCam>(plane, "Velocity");
		});
		EngineHost.Frame();
		AssertNear(cockpit.transform.position, main.transform.position);

		cockpit.SetCameraActive(false);
		tower.SetCameraActive(true);
		Input.SetAxis("Zoom", 1f);
		EngineHost.Frame();
		AssertNear(new Vector3(100f, 20f, 0f), main.transform.position);
		AssertLooksAt(main.transform, plane.transform.position);
		Assert.Equal(58f, main.fieldOfView, 3);

		tower.SetCameraActive(false);
		orbit.SetCameraActive(true);
		EngineHost.Frame();
		AssertNear(plane.transform.position + new Vector3(0f, 2f, -10f), main.transform.position);
		AssertLooksAt(main.transform, plane.transform.position);

		orbit.SetCameraActive(false);
		Vector3 start = plane.transform.position + new Vector3(10f, 10f, 20f);
		Vector3 drift = plane.GetComponent<Rigidbody>().velocity * 0.2f;
		chase.SetCameraActive(true);
		EngineHost.Frame(10);
		AssertNear(start + drift, main.transform.position);
		AssertLooksAt(main.transform, plane.transform.position - plane.GetComponent<Rigidbody>().velocity * 0.02f);

		chase.SetCameraActive(false);
		cockpit.SetCameraActive(true);
		Input.SetMouseButton(0, true);
		Input.SetMousePosition(new Vector3(100f, 0f, 0f));
		EngineHost.Frame();
		Assert.Equal(100f * cockpit.HorizontalSensitivity * Time.deltaTime, cockpit.transform.localEulerAngles.y, 3);
	}

	// Job 6: the balloon's fuel burns down (fast with the heat consumption on), the burner lights its
	// flames and heats it back up, its lift climbs it, the low gust drifts it east, and its GUI texts show
	// fuel and altitude. It floats level at fuel 20, as its lift sets out, so its body takes no gravity.
	[Fact]
	public void TheBurnerHeatsAndLiftsTheBalloonTheWindDriftsItAndItsTextsFollow()
	{
		Balloon balloon = null;
		ParticleSystem flame = null;
		GameObject glow = null;
		EngineHost.Build(() =>
		{
			new GameObject("Wind").AddComponent<WindLevel>().GustDirections = new[] { Vector3.right, Vector3.forward };
			var body = new GameObject("Balloon").AddComponent<Rigidbody>();
			body.useGravity = false;
			balloon = body.gameObject.AddComponent<Balloon>();
			balloon.fuel = 50f;
			balloon.liftCurve = Flat(2f);
			Child<Transform>(balloon, StringTable.lisf());
			balloon.effectRoot = Child<Transform>(balloon, "Burner");
			flame = Child<ParticleSystem>(balloon.effectRoot, "Flame");
			glow = Child<Transform>(flame, "Glow").gameObject;
		});
		GameGUI.Call(StringTable.lisi(), true);
		EngineHost.Frame(50);
		Assert.Equal(45f, balloon.fuel, 1);
		Assert.Equal((int)balloon.fuel + StringTable.lisg(), GameGUI.Get(StringTable.lisj()));

		GameGUI.Call(StringTable.lish(), true);
		Assert.True(flame.isPlaying);
		Assert.True(glow.activeSelf);
		float rise = balloon.GetComponent<Rigidbody>().velocity.y;
		EngineHost.Frame(50);
		Assert.Equal(50f, balloon.fuel, 1);
		Assert.True(balloon.GetComponent<Rigidbody>().velocity.y - rise > 25f * 0.12f);
		Assert.Equal(((int)balloon.transform.position.y).ToString(), GameGUI.Get(StringTable.lisk()));
		Assert.InRange(balloon.transform.position.y, 5f, 100f);
		Assert.Equal(2f, balloon.transform.position.x, 1);
		Assert.Equal(0f, balloon.transform.position.z, 3);

		GameGUI.Call(StringTable.lish(), false);
		Assert.False(flame.isPlaying);
		Assert.False(glow.activeSelf);
	}

	// Job 7: a bot plane on the level flies to its nearest waypoint, turns for the next one after the time
	// that took, and when shot down counts down the enemies and finishes its task, the level's last.
	[Fact]
	public void ABotPlaneFliesItsWaypointsAndWhenDestroyedFinishesTheLevelTask()
	{
		Random.InitState(5);
		BotPlane bot = null;
		GameObject complete = null;
		EngineHost.Build(() =>
		{
			var levels = new GameObject("Levels").AddComponent<LevelManager>();
			levels.IgnoreSavedLevel = true;
			complete = new GameObject("Complete");
			complete.SetActive(false);
			levels.CompletePanel = complete;
			var level = Child<Transform>(levels, "Level1").gameObject;
			level.SetActive(false);
			var path = Child<Waypoints>(level.transform, "Path");
			path.Points = new[] { new Vector3(0f, 100f, 500f), new Vector3(2000f, 100f, 500f) };
			bot = Child<BotPlane>(level.transform, "Bot");
			bot.transform.position = new Vector3(0f, 100f, 0f);
			bot.waypoints = path;
		});
		EnemyGenerator.numOfEnemies = 3;
		EngineHost.Frame(100);
		Assert.InRange(bot.transform.position.z, 80f, 150f);
		Assert.Equal(0f, bot.transform.position.x, 1);

		RunUntil(() => bot.transform.forward.x > 0.5f);
		Assert.InRange(bot.transform.position.z, 400f, 600f);
		Assert.False(complete.activeSelf);

		Object.Destroy(bot.gameObject);
		EngineHost.Frame();
		Assert.Equal(2, EnemyGenerator.numOfEnemies);
		Assert.True(complete.activeSelf);
	}
}
