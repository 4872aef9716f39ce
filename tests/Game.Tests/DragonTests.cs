/*
 * Builds dragon scenes through EngineHost, drives them frame by frame with GameGUI ids, CrossInput
 * axes and direct calls, and asserts on the bodies, health, spawned clones, played clips and
 * camera rig that result. The constructor clears the static state these components share between
 * tests, so the order in which tests run does not change their results. BuildDragon, Mob and Box
 * assemble the scene pieces, and each later EngineHost.Build adds objects to the scene already
 * built. The frame counts assume a step of 0.02 s, the step the aircraft tests' velocity checks
 * also use.
 */
using System.Linq;
using App.Strings;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class DragonTests : EngineTest
{
	/// <summary>
	/// Mobs and the fire test's targets sit on this layer. The Wall on layer 0 keeps its full HP,
	/// which shows the layer decides what fire hits.
	/// </summary>
	const int MobLayer = 11;

	public DragonTests()
	{
		GameManager.PlayerChanged = null;
		WaterLevel.CurrentWaterLevel = 0f;
		CrossInput.Axes.Clear();
		CrossInput.Buttons.Clear();
		EnemyGenerator.numOfEnemies = 0;
		citydestroy.numOfEnemies = 0;
		// A fixed seed keeps random spawn points and wandering repeatable, so range checks such as
		// the enemy height in Job 4 hold on every run.
		Random.InitState(6);
	}

	// A Breakable's listener that counts the scores it is given.
	class ScoreCounter : MonoBehaviour, BreakListener
	{
		/// <summary>
		/// Job 5 expects exactly 1 here per part, so a part scored twice shows up as 2.
		/// </summary>
		public int Scores;

		public void OnBreakScore()
		{
			Scores++;
		}
	}

	static AudioClip Clip(string name)
	{
		// 4410 samples at 44100 Hz make a 0.1 s mono clip. The tests only check clip names and
		// identity.
		return AudioClip.Create(name, 4410, 1, 44100, false);
	}

	static int Count(string name)
	{
		// Matches by exact name, so Instantiate's "(Clone)" suffix keeps clones apart from their
		// prefab.
		return Object.FindObjectsOfType<Transform>().Count(t => t.name == name);
	}

	/// <summary>
	/// The box is centred on the given point, and its layer defaults to 0.
	/// </summary>
	static BoxCollider Box(string name, Vector3 at, Vector3 size, int layer = 0)
	{
		var box = new GameObject(name).AddComponent<BoxCollider>();
		box.size = size;
		box.transform.position = at;
		box.gameObject.layer = layer;
		return box;
	}

	// The dragon's level as its scene holds it: the GameManager with the dragon as player, the pages
	// the dragon switches, ground, the wreck prefab, the dragon with two skills, and the camera rig.
	static Dragon BuildDragon(Vector3 at)
	{
		Dragon dragon = null;
		EngineHost.Build(() =>
		{
			var manager = new GameObject("GameManager").AddComponent<GameManager>();
			var navigation = new GameObject("Navigation").AddComponent<NavigationManager>();
			foreach (string key in new[] { StringTable.GetText251(), StringTable.GetText261(), StringTable.GetText263(), StringTable.GetText264(), StringTable.GetText265(), StringTable.GetText266() })
			{
				var page = new GameObject(key).AddComponent<NavigationObject>();
				page.Key = key;
				page.transform.SetParent(navigation.transform);
			}
			// A 1 m slab centred at y -0.5 puts the ground's top face at y 0.
			Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(10000, 1, 10000));
			var wreck = new GameObject("Wreck");
			wreck.AddComponent<Rigidbody>().useGravity = false;
			var fire = new GameObject("Fire");
			var ball = new GameObject("Ball");
			ball.AddComponent<Rigidbody>().useGravity = false;

			var go = new GameObject("Dragon");
			go.layer = 8;
			go.transform.position = at;
			go.AddComponent<Animator>();
			go.AddComponent<Rigidbody>().useGravity = false;
			// The child's name comes from StringTable and is kept as it stands.
			new GameObject(StringTable.GetText244()).transform.SetParent(go.transform, false);
			var mouth = new GameObject("Mouth");
			mouth.transform.SetParent(go.transform, false);
			dragon = go.AddComponent<Dragon>();
			dragon.WreckPrefab = wreck;
			dragon.FlapClip = Clip("Flap");
			dragon.HitClip = Clip("Hit");
			// Fire has a 1 s cooldown, so the second cast in Job 1 adds no clone. Ball waits 0.5 s
			// and is then detached from the mouth.
			dragon.skills = new[]
			{
				new Dragon.Skill { GuiKey = "Fire", AnimationIndex = 2, Cooldown = 1f, EffectPrefab = fire, SpawnPoint = mouth.transform },
				new Dragon.Skill { GuiKey = "Ball", WindupDelay = 0.5f, EffectPrefab = ball, SpawnPoint = mouth.transform, DetachOnSpawn = true }
			};
			// GameManager.GetPlayer starts out as this object. Job 1 checks that it is handed to
			// the wreck when the dragon dies.
			manager.Player = go;

			// The MultiCam needs Rig, Pivot, Offset and Camera in this order of nesting. Job 1
			// reads the rig's position and Target.
			var rig = new GameObject("Rig").AddComponent<MultiCam>();
			var pivot = new GameObject("Pivot");
			pivot.transform.SetParent(rig.transform);
			var offset = new GameObject("Offset");
			offset.transform.SetParent(pivot.transform);
			new GameObject("Camera").AddComponent<Camera>().transform.SetParent(offset.transform);
		});
		return dragon;
	}

	// Job 1: the GUI ids take off, fly, boost and cast; the flap event sounds; landed in a flying state
	// high above the ground it takes off again; the camera follows; hits lower HP and at none the
	// dragon becomes its wreck, which the player and camera are handed.
	[Fact]
	public void DragonFliesCastsAndAtNoHealthBecomesItsWreck()
	{
		Dragon dragon = BuildDragon(new Vector3(0, 50, 0));
		var anim = dragon.GetComponent<Animator>();
		var body = dragon.GetComponent<Rigidbody>();
		var rig = Object.FindObjectOfType<MultiCam>();
		EngineHost.Frame();
		Assert.True(body.velocity.y < 0f);

		GameGUI.Call(StringTable.GetText246());
		CrossInput.SetAxis(StringTable.GetText272(), 1f);
		float y = dragon.transform.position.y;
		EngineHost.Frame(50);
		Assert.True(dragon.transform.position.z > 5f);
		// With the axis at 1 for 50 frames the dragon moves more than 5 along z, yet its height
		// holds to three decimals.
		Assert.Equal(y, dragon.transform.position.y, 3);
		Assert.Equal(dragon.transform.position, rig.transform.position);

		CrossInput.SetAxis(StringTable.GetText272(), 0f);
		GameGUI.Call(StringTable.GetText248());
		// The GUI id sets the animator bool and the rig's velocity following together.
		Assert.True(anim.GetBool(StringTable.GetText252()) && rig.m_FollowVelocity);
		EngineHost.Frame(60);
		Assert.True(body.velocity.z > 500f);
		GameGUI.Call(StringTable.GetText249() + "Fire");
		Assert.Equal(2, anim.GetInteger(StringTable.GetText270()));
		// The clone is parented to the skill's SpawnPoint, the Mouth, because this skill has no
		// DetachOnSpawn.
		Assert.Equal(1, Count("Fire(Clone)"));
		Assert.Equal("Mouth", GameObject.Find("Fire(Clone)").transform.parent.name);
		GameGUI.Call(StringTable.GetText249() + "Fire");
		Assert.Equal(1, Count("Fire(Clone)"));
		GameGUI.Call(StringTable.GetText248());

		dragon.SendMessage("Flap");
		Assert.Equal("Flap", AudioSource.PlayedClips.Last().name);

		GameGUI.Call(StringTable.GetText246());
		EngineHost.Frame();
		Assert.True(body.velocity.y < 0f);
		// A flying-tagged state high above the ground cancels the fall that the previous GUI id
		// started within two frames.
		anim.SetState("Glide", tag: StringTable.GetText245());
		EngineHost.Frame(2);
		Assert.Equal(0f, body.velocity.y);

		// Nine hits of 10 take HP from 100 to 10, which is not yet enough to make a wreck.
		for (int i = 0; i < 9; i++)
			dragon.DamageProcess(10f);
		Assert.Equal(10f, dragon.HP, 3);
		Assert.Equal("Hit", AudioSource.PlayedClips.Last().name);
		Assert.Equal(0, Count("Wreck(Clone)"));
		dragon.DamageProcess(10f);
		Assert.True(dragon.dead);
		GameObject wreck = GameObject.Find("Wreck(Clone)");
		Assert.Same(wreck, GameManager.GetPlayer());
		Assert.Same(wreck.transform, rig.Target);
		Assert.Equal(dragon.transform.position, wreck.transform.position);
		Assert.False(NavigationManager.Find(StringTable.GetText263()).gameObject.activeSelf);
		Assert.True(NavigationManager.Find(StringTable.GetText264()).gameObject.activeSelf);
		// Destroy only takes effect at the end of the frame, so the dragon compares equal to null
		// only after this frame. The rig by then sits on the wreck.
		EngineHost.Frame();
		Assert.True(dragon == null);
		Assert.Equal(wreck.transform.position, rig.transform.position);
	}

	// A skill with a windup spawns its effect after the delay, detached and carrying the dragon's
	// speed, unless a hit lands during the windup.
	[Fact]
	public void WindupSkillSpawnsDetachedUnlessHitDuringTheWindup()
	{
		Dragon dragon = BuildDragon(new Vector3(0, 50, 0));
		EngineHost.Frame();
		GameGUI.Call(StringTable.GetText246());
		GameGUI.Call(StringTable.GetText248());
		EngineHost.Frame(60);
		GameGUI.Call(StringTable.GetText249() + "Ball");
		// 24 frames are 0.48 s, short of the 0.5 s windup, so nothing spawns. Two more frames
		// reach 0.52 s, and the ball appears.
		EngineHost.Frame(24);
		Assert.Equal(0, Count("Ball(Clone)"));
		EngineHost.Frame(2);
		GameObject ball = GameObject.Find("Ball(Clone)");
		Assert.Null(ball.transform.parent);
		// The detached ball carries the dragon's forward speed of more than 500.
		Assert.True(ball.GetComponent<Rigidbody>().velocity.z > 500f);

		GameGUI.Call(StringTable.GetText249() + "Ball");
		// A hit landing inside the new windup stops the second ball. The count stays 1 even after
		// 30 frames, well past 0.5 s.
		dragon.DamageProcess(10f);
		EngineHost.Frame(30);
		Assert.Equal(1, Count("Ball(Clone)"));
	}

	static MobController Mob(Vector3 at, bool kinematic = false)
	{
		var go = Box("Mob", at, new Vector3(2, 2, 2), MobLayer).gameObject;
		go.AddComponent<Animator>();
		var body = go.AddComponent<Rigidbody>();
		body.useGravity = false;
		// A kinematic mob stays in place. The fire test needs that, so the mob stays inside the
		// fire's box.
		body.isKinematic = kinematic;
		var mob = go.AddComponent<MobController>();
		mob.WanderRadius = 20f;
		return mob;
	}

	// Job 2: two seconds in, the dragon marks the mob near it; the mob walks to it, attacks within
	// range every two seconds, and dies when its own HP runs out.
	[Fact]
	public void MarkedMobWalksToTheDragonAttacksAndDies()
	{
		Dragon dragon = BuildDragon(new Vector3(0, 50, 0));
		MobController mob = null;
		// The mob starts 30 units to the side at the dragon's height, out of attack reach until it
		// walks.
		EngineHost.Build(() => mob = Mob(new Vector3(30, 50, 0)));
		EngineHost.Frame();
		GameGUI.Call(StringTable.GetText246());

		RunUntil(() => dragon.HP < 100f, 400);
		Assert.InRange(Time.time, 2f, 6f);
		Assert.True(Vector3.Distance(mob.transform.position, dragon.transform.position) < 4.2f);
		float first = Time.time;
		// The second hit comes between 2 and 2.1 s after the first, which is the attack interval
		// plus at most a few frames.
		RunUntil(() => dragon.HP < 90f, 200);
		Assert.InRange(Time.time - first, 2f, 2.1f);

		// Nine hits leave the mob alive and the tenth kills it. The test relies only on that
		// count, not on a health value per hit.
		for (int i = 0; i < 9; i++)
			mob.Hit();
		Assert.False(mob.dead);
		mob.Hit();
		Assert.True(mob.dead);
		Assert.True(mob.GetComponent<Animator>().GetBool(StringTable.GetDeathTriggerText()));
		GameObject body = mob.gameObject;
		// Only the MobController is destroyed; its GameObject stays in the scene.
		EngineHost.Frame();
		Assert.True(mob == null);
		Assert.True(body != null);
	}

	// Job 3: fire hits the Hitables on the mob layer in its box ahead every half second; a
	// Destroyable shatters into its debris, or without debris falls and goes after 6 seconds.
	[Fact]
	public void FireHitsHitablesInItsBoxAndDestroyablesShatter()
	{
		MobController mob = null;
		Destroyable hut = null, shed = null, wall = null, far = null;
		EngineHost.Build(() =>
		{
			new GameObject("Debris");
			// Each building gets a 30 degree yaw, which makes the debris rotation check
			// meaningful. Its only collider is a unit box child at the same point.
			Destroyable Building(string name, Vector3 at, int layer)
			{
				var d = new GameObject(name).AddComponent<Destroyable>();
				d.transform.position = at;
				d.transform.rotation = Quaternion.Euler(0, 30, 0);
				Box(name + "Part", at, Vector3.one, layer).transform.SetParent(d.transform);
				return d;
			}
			// Hut, at z 4, has debris. Shed, at z 6, has none. Wall, at z 3, is off the mob layer.
			// Far, at z 14, lies outside the box. The mob sits at z 8.
			hut = Building("Hut", new Vector3(0, 0, 4), MobLayer);
			hut.DebrisPrefab = GameObject.Find("Debris");
			shed = Building("Shed", new Vector3(1, 0, 6), MobLayer);
			wall = Building("Wall", new Vector3(0, 0, 3), 0);
			far = Building("Far", new Vector3(0, 0, 14), MobLayer);
			mob = Mob(new Vector3(0, 0, 8), true);
			new GameObject("Fire").AddComponent<CheckFire>();
		});
		EngineHost.Frame();
		// The first frame's fire hit takes 10 from the mob's 100.
		Assert.Equal(90f, mob.HP, 3);
		GameObject debris = GameObject.Find("Debris(Clone)");
		Assert.Equal(new Vector3(0, 0, 4), debris.transform.position);
		Assert.Equal(hut.transform.rotation, debris.transform.rotation);
		// A building without debris gets a 50 kg body so that it can fall.
		Assert.Equal(50f, shed.GetComponent<Rigidbody>().mass);
		GameObject shedObject = shed.gameObject;
		Assert.Equal(100f, wall.HP);
		Assert.Equal(100f, far.HP);
		EngineHost.Frame();
		Assert.True(hut == null && shed == null);
		Assert.True(shedObject != null);

		// The cap of 30 frames is 0.6 s. The next hit must come half a second after the first.
		RunUntil(() => mob.HP < 90f, 30);
		Assert.InRange(Time.time, 0.5f, 0.55f);
		// 300 frames are 6 s, enough for the shed's timed removal. Afterwards only the mob's body
		// is left.
		EngineHost.Frame(300);
		Assert.True(shedObject == null);
		Assert.Single(Object.FindObjectsOfType<Rigidbody>());
	}

	// Job 4: EnemyGenerator fills its limit at once; citydestroy spawns every 2/level seconds up to
	// its limit, again when enemies are gone, and not at all without a level.
	[Fact]
	public void SpawnersSpawnEnemiesUpToTheirLimit()
	{
		EngineHost.Build(() =>
		{
			new GameObject("Enemy");
			new GameObject("Generator").AddComponent<EnemyGenerator>().spawnItems = new[] { GameObject.Find("Enemy") };
		});
		EngineHost.Frame();
		// The generator spawns all 5 of its limit in the first frame and sets the static count to
		// match.
		Assert.Equal(5, Count("Enemy(Clone)"));
		Assert.Equal(5, EnemyGenerator.numOfEnemies);
		Assert.InRange(GameObject.Find("Enemy(Clone)").transform.position.y, 0f, 100f);

		EngineHost.Reset();
		// PendingLevel is set before the build so citydestroy reads level 4, giving a spawn
		// interval of 2/4 = 0.5 s.
		GameManager.PendingLevel = 4;
		citydestroy spawner = null;
		EngineHost.Build(() =>
		{
			new GameObject("Enemy");
			spawner = new GameObject("City").AddComponent<citydestroy>();
			spawner.spawnItems = new[] { GameObject.Find("Enemy") };
			spawner.spawnLimit = 3;
		});
		EngineHost.Frame();
		Assert.Equal(1, Count("Enemy(Clone)"));
		// One clone spawns at the start and one more after 0.6 s. After a further 2 s the count
		// stops at the limit of 3.
		EngineHost.Frame(30);
		Assert.Equal(2, Count("Enemy(Clone)"));
		EngineHost.Frame(100);
		Assert.Equal(3, Count("Enemy(Clone)"));
		foreach (Transform t in Object.FindObjectsOfType<Transform>().Where(t => t.name == "Enemy(Clone)"))
			Object.Destroy(t.gameObject);
		// Once all clones are gone, spawning starts again from one.
		EngineHost.Frame(30);
		Assert.Equal(1, Count("Enemy(Clone)"));
		EngineHost.Frame(100);
		Assert.Equal(3, Count("Enemy(Clone)"));

		GameManager.PendingLevel = -1;
		// With no level the spawner removes its own object within two frames. The three clones
		// left from before are untouched, since no Reset ran.
		EngineHost.Build(() => new GameObject("City2").AddComponent<citydestroy>().spawnItems = new[] { GameObject.Find("Enemy") });
		EngineHost.Frame(2);
		Assert.Null(GameObject.Find("City2"));
		Assert.Equal(3, Count("Enemy(Clone)"));
	}

	// Job 5: a hard impact on a breakable part breaks it and the parts below it off: each gets its
	// body, is scored once, sounds once through AssetManager, and its Buoyancy floats the new body.
	[Fact]
	public void HardImpactBreaksTheHierarchyScoresOnceAndFloatsTheParts()
	{
		// Water at y 10 lies above the parts at y 0. The wing has Buoyancy and rises once its body
		// is free, while the aileron, without Buoyancy, falls.
		WaterLevel.CurrentWaterLevel = 10f;
		BoxCollider wing = null, ground = null;
		GameObject plane = null, inner = null, aileron = null;
		AudioClip crack = Clip("Crack");
		EngineHost.Build(() =>
		{
			var assets = new GameObject("Assets").AddComponent<AssetManager>();
			assets.Assets = new AssetManager.Asset[0];
			assets.Materials = new AssetManager.AssetMaterial[0];
			assets.AudioAssets = new[] { new AssetManager.AssetAudio { Id = StringTable.livq(), Clips = new[] { crack } } };
			ground = Box("Ground", new Vector3(0, -20, 0), new Vector3(100, 1, 100));
			plane = new GameObject("Plane");
			plane.AddComponent<Rigidbody>().useGravity = false;
			plane.AddComponent<Crash>();
			wing = Box("Wing", Vector3.zero, new Vector3(4, 0.2f, 1));
			wing.transform.SetParent(plane.transform);
			wing.gameObject.AddComponent<Breakable>().BreakMass = 20;
			wing.gameObject.AddComponent<ScoreCounter>();
			wing.gameObject.AddComponent<Buoyancy>();
			var effect = wing.gameObject.AddComponent<EffectWing>();
			effect.WingScaleX = 0.3f;
			inner = effect.InnerWing = new GameObject("Inner");
			inner.transform.SetParent(wing.transform);
			aileron = new GameObject("Aileron");
			aileron.transform.SetParent(wing.transform);
			aileron.AddComponent<Breakable>().BreakMass = 5;
			aileron.AddComponent<ScoreCounter>();
		});
		EngineHost.Frame();
		// Both collisions share this contact on the wing. Only the speed and impulse differ
		// between them.
		var contact = new ContactPoint(Vector3.zero, Vector3.up, wing, ground);
		plane.SendMessage("OnCollisionEnter", new Collision(ground, Vector3.down * 10, Vector3.up * 4000, contact));
		// A 10 m/s, 4000 impulse contact leaves the wing attached. The harder 30 m/s, 6000 contact
		// breaks it off.
		Assert.Same(plane.transform, wing.transform.parent);

		plane.SendMessage("OnCollisionEnter", new Collision(ground, Vector3.down * 30, Vector3.up * 6000, contact));
		Assert.Null(wing.transform.parent);
		Assert.Null(aileron.transform.parent);
		// Each part's new body takes its BreakMass as its mass.
		Assert.Equal(20f, wing.GetComponent<Rigidbody>().mass);
		Assert.Equal(5f, aileron.GetComponent<Rigidbody>().mass);
		// EffectWing applies WingScaleX to the inner wing's x scale when the wing breaks.
		Assert.Equal(0.3f, inner.transform.localScale.x);
		Assert.Equal(1, wing.GetComponent<ScoreCounter>().Scores);
		Assert.Equal(1, aileron.GetComponent<ScoreCounter>().Scores);
		// Two crack plays mean one for each broken part, both taken from the AssetManager entry.
		Assert.Equal(2, AudioSource.PlayedClips.Count(c => c == crack));
		EngineHost.Frame();
		// The Breakable removes itself a frame after the break.
		Assert.True(wing.GetComponent<Breakable>() == null);
		Assert.True(wing.GetComponent<Rigidbody>().velocity.y > 0f);
		Assert.True(aileron.GetComponent<Rigidbody>().velocity.y < 0f);
	}

	// Job 6: destroyAfter removes its object once its lifetime has passed.
	[Fact]
	public void DestroyAfterRemovesItsObjectAfterItsTime()
	{
		EngineHost.Build(() => new GameObject("Smoke").AddComponent<destroyAfter>().Lifetime = 1f);
		// 48 frames are 0.96 s, still under the 1 s lifetime. Three more frames reach 1.02 s, and
		// the object is gone.
		EngineHost.Frame(48);
		Assert.NotNull(GameObject.Find("Smoke"));
		EngineHost.Frame(3);
		Assert.Null(GameObject.Find("Smoke"));
	}
}
