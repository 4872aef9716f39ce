/*
 * Builds one creature at a time from a Kind, steps the engine host and checks what that creature's
 * controller writes to its Animator, transform, bones, materials, LODGroup and audio. Each Kind
 * carries the controller type, its texture setter, its Animator names and the bone chains to
 * build; K wraps the typed parts in closures so the one Make can build every creature. Make
 * overwrites the anim, skin, detail, shared, renderers and levels fields, which the tests read
 * afterwards, so each check refers to the most recent Make. Console.Error is redirected to a
 * StringWriter for each test's lifetime and restored in Dispose, and two tests require it to stay
 * empty.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using S = App.Strings.StringTable;

// The creature controllers, each through its own class on a model built as its prefab holds it: the bones
// its Awake finds, an Animator, an AudioSource and a LODGroup of three skinned renderers, one a level
// (CharacterAnimationController's model has one more, shown at every level).
public class CreatureTests : EngineTest
{
	// What the host knows of a creature: its class, its panel's two texture fields, the Animator parameters
	// that W (to 1) and A (to Turn), E and 1 set, a state that walks it forward, the bone its A turn leans, the
	// bone the mouse bends, and the bone paths.
	sealed class Kind
	{
		/// <summary>
		/// Adds the controller component to the built object and hands it back untyped; K fills it
		/// from its type argument.
		/// </summary>
		public Func<GameObject, MonoBehaviour> Add;
		/// <summary>
		/// Sets the controller's two texture fields from the skin and detail arrays; K's closure
		/// casts the MonoBehaviour back to the controller type first, so a Kind whose Add and
		/// Textures disagree on type throws InvalidCastException.
		/// </summary>
		public Action<MonoBehaviour, Texture[], Texture[]> Textures;
		/// <summary>
		/// Move, Act and Emote are Animator parameter names, Walk a state name, and the two bone
		/// fields are paths from the creature's root in the same '/' form as Bones; Make builds
		/// only what Bones lists, so each bone path must be one of those entries or a leading part
		/// of one, or the test's Find returns null.
		/// </summary>
		public string Move, Act, Emote, Walk, TurnBone, LookBone;
		/// <summary>
		/// The value the move parameter holds with A alone held: 10 on most kinds, 2 on comp, dilo,
		/// raptor and Cac.
		/// </summary>
		public int Turn;
		public string[] Bones;
		public bool Loose; // one more renderer, shown at every level, before the three levels' own

		/// <summary>
		/// Returns this so it chains onto K's result, as Cac's declaration does.
		/// </summary>
		public Kind WithLooseRenderer()
		{
			Loose = true;
			return this;
		}
	}

	/// <summary>
	/// The arguments after textures fill Move, Turn, Act, Emote, Walk, TurnBone and LookBone in
	/// that order; everything after lookBone becomes Bones, which may repeat the turn and look
	/// paths.
	/// </summary>
	static Kind K<T>(Action<T, Texture[], Texture[]> textures, string move, int turn, string act, string emote, string walk, string turnBone, string lookBone,
		params string[] bones) where T : MonoBehaviour
	{
		return new Kind { Add = go => go.AddComponent<T>(), Textures = (c, s, d) => textures((T)c, s, d), Move = move, Turn = turn, Act = act, Emote = emote,
			Walk = walk, TurnBone = turnBone, LookBone = lookBone, Bones = bones };
	}

	/// <summary>
	/// Joins name plus each index from first to last inclusive into a nested path: Chain("Tail", 1,
	/// 3) gives "Tail1/Tail2/Tail3", and Raptor's Chain("Tail", 1, 14) nests fourteen bones. A last
	/// of first - 1 gives an empty string, and anything lower makes Enumerable.Range throw on a
	/// negative count.
	/// </summary>
	static string Chain(string name, int first, int last)
	{
		return string.Join("/", Enumerable.Range(first, last - first + 1).Select(i => name + i));
	}

	/// <summary>
	/// Shared path prefixes for the kinds below; DiloSpine and CacSpine hold the same string.
	/// </summary>
	const string AnkySpine = "root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT", DiloSpine = "Bip01/Bip01 Pelvis/Bip01 Spine";
	const string DimeChest = "Reference/Hip/Waist/Spine/Spine1/Spine2/Chest", ParaChest = "para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03";
	const string RexSpine = "metarig/hips_joint/spine1_joint", CacSpine = "Bip01/Bip01 Pelvis/Bip01 Spine";

	/// <summary>
	/// Builds a finger chain under para's chest: ParaFinger("r", "ring") gives ParaChest +
	/// "/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_ring1/para_r_hand_ring2/para_r_hand_ring3".
	/// </summary>
	static string ParaFinger(string side, string finger)
	{
		string arm = "/para_" + side + "_clavicle/para_" + side + "_upperarm/para_" + side + "_forearm/para_" + side + "_hand/";
		return ParaChest + arm + Chain("para_" + side + "_hand_" + finger, 1, 3);
	}

	/// <summary>
	/// Read in K's order: move "Speed", turn 10, act "Sniff", emote "Cheer", walk "Forward", turn
	/// bone "root/pelvis" (built as the head of the leg and tail chains), look bone the chest, then
	/// the chains to build.
	/// </summary>
	static readonly Kind Anky = K<anky_cs>((c, s, d) => { c.SkinTextures = s; c.DetailTextures = d; },
		"Speed", 10, "Sniff", "Cheer", "Forward", "root/pelvis", AnkySpine + "/chest_Ctr",
		AnkySpine + "/Neck/Head/Jaw_JNT", AnkySpine + "/Neck/Head/Teeth_JNT", AnkySpine + "/chest_Ctr", AnkySpine + "/Neck/Head/ponytail1/ponytail2",
		AnkySpine + "/Neck/Head/top_bun/cable_hair",
		AnkySpine + "/Neck/l_Clavicle/l_ArmUpper", AnkySpine + "/Neck/r_Clavicle/r_ArmUpper", "root/pelvis/l_LegUpper/l_LegLower",
		"root/pelvis/r_LegUpper/r_LegLower/Calf_strap_pelt", "root/pelvis/Tail1/Tail2");
	/// <summary>
	/// The turn bone and look bone calls recur in the bone list, so Make builds both.
	/// </summary>
	static readonly Kind Brach = K<brach_cs>((c, s, d) => { c.SkinTextures = s; c.FurTextures = d; },
		S.lhga(), 10, S.lhgb(), S.lhgc(), S.lhkb(), S.lhil(), S.lhio(),
		S.lhic(), S.lhid(), S.lhie(), S.lhif(), S.lhig(), S.lhih(), S.lhii(), S.lhij(), S.lhik(), S.lhil(), S.lhim(), S.lhin(), S.lhio(), S.lhip(), S.lhiq(), S.lhir(),
		S.lhis(), S.lhit(), S.lhiu(), S.lhiv(), S.lhiw(), S.lhix(), S.lhiy(), S.lhiz(), S.lhja(), S.lhjb(), S.lhjc(), S.lhjd(), S.lhje(), S.lhjf(), S.lhjg());
	/// <summary>
	/// comp turns with 2 on the move parameter; its turn and look bone calls also recur in the bone
	/// list.
	/// </summary>
	static readonly Kind Comp = K<comp_cs>((c, s, d) => { c.BodyTextures = s; c.MaterialTextures = d; },
		S.LoadString337(), 2, S.LoadString338(), S.LoadString339(), S.LoadString496(), S.LoadString452(), S.LoadString461(),
		S.LoadString452(), S.LoadString453(), S.LoadString454(), S.LoadString455(), S.LoadString456(), S.LoadString457(), S.LoadString458(), S.LoadString459(),
		S.LoadString460(), S.LoadString461(), S.LoadString462(), S.LoadString463(),
		S.LoadString464(), S.LoadString465(), S.LoadString466(), S.LoadString467(), S.LoadString468(), S.LoadString469(), S.LoadString470(), S.LoadString471(),
		S.LoadString472(), S.LoadString473(), S.LoadString474());
	static readonly Kind Dilo = K<dilo_cs>((c, s, d) => { c.SkinTextures = s; c.DetailTextures = d; },
		"innerPing", 2, "whereWouldYouGo", "whereGoodAt", "StandingVSWeaponEquip", "Bip01", DiloSpine + "/Bip01 Neck",
		DiloSpine + "/Bip01 L Thigh/Bip01 L Calf/Bip01 L Foot", DiloSpine + "/Bip01 R Thigh/Bip01 R Calf/Bip01 R Foot", DiloSpine + "/Bip01 Neck/Bip01 Head/ChinMid",
		DiloSpine + "/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand", DiloSpine + "/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Sleeve",
		DiloSpine + "/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Sleeve2", DiloSpine + "/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 R Breast2",
		DiloSpine + "/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 R Breast",
		DiloSpine + "/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand", DiloSpine + "/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Sleeve",
		DiloSpine + "/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Sleeve2");
	static readonly Kind Dime = K<dime_cs>((c, s, d) => { c.skinTextures = s; c.secondaryTextures = d; },
		"Mov_int", 10, "LR_Punch", "Attack_int", "W_Walk", DimeChest + "/L_Clavicle/L_UpperArm", DimeChest + "/Neck",
		DimeChest + "/L_Clavicle/L_UpperArm/L_Forearm/L_Hand/L_Finger", DimeChest + "/R_Clavicle/R_UpperArm/R_Forearm/R_Hand/R_Finger", DimeChest + "/Neck/Head/Reference/Skull");
	/// <summary>
	/// The bone list is the ten finger chains, thumb to pinky on each side, followed by seven more;
	/// the turn bone (right ring) and the look bone (left thumb) are two of those ten.
	/// </summary>
	static readonly Kind Para = K<para_cs>((c, s, d) => { c.PrimaryTextures = s; c.SecondaryTextures = d; },
		"moveNum", 10, "run_roll", "idleP", "Emote.Hi", ParaFinger("r", "ring"), ParaFinger("l", "thumb"),
		new[] { "l", "r" }.SelectMany(side => new[] { "thumb", "middle", "pointer", "ring", "pinky" }.Select(f => ParaFinger(side, f)))
			.Concat(new[] { S.GetText699(), S.GetText700(), S.GetText701(), S.GetText704(), S.GetText705(), S.GetText706(), S.GetText707() }).ToArray());
	static readonly Kind Ptera = K<ptera_cs>((c, s, d) => { c.SkinTextures = s; c.MaterialTextures = d; },
		S.LoadString337(), 10, S.LoadString338(), S.LoadString339(), S.GetText775(), S.GetPelvisBonePath(), S.GetText764(),
		S.GetFrontNeckBonePath(), S.GetPelvisBonePath(), S.GetText763(), S.GetText764(), S.GetText765(), S.GetTailBone02Path(), S.GetTailBone03Path(), S.GetText766(),
		S.GetText767(), S.GetText768(), S.GetText769(), S.GetText770());
	/// <summary>
	/// The turn bone is the head chain itself and the look bone, Spine1, is a leading part of it,
	/// so neither needs its own entry.
	/// </summary>
	static readonly Kind Raptor = K<raptor_cs>((c, s, d) => { c.skinTextures = s; c.detailTextures = d; },
		"Moveup", 2, "Fury", "Emote", "Walk", "Bosch_Rigg/Hip/Spine1/Spine2/Neck/Head", "Bosch_Rigg/Hip/Spine1",
		"Bosch_Rigg/Hip/Spine1/Spine2/Neck/Head", "Bosch_Rigg/Hip/Spine1/Spine2/Spine3/Spine4/FrontThigh/KneeFront/FrontCalf/CalfFront/FrontFootthumb",
		"Bosch_Rigg/Hip/" + Chain("Tail", 1, 14), "Bosch_Rigg/Hip/HindThigh/HindCalf/HindCalf001");
	/// <summary>
	/// The look bone, RexSpine, is the leading part of the spine chain rather than an entry of its
	/// own.
	/// </summary>
	static readonly Kind Rex = K<CharacterAnimationController2>((c, s, d) => { c.SkinTextures = s; c.DetailTextures = d; },
		"forwardB", 10, "Bite", "idle", S.licc(), "metarig/hips_joint/rightHip_joint", RexSpine,
		RexSpine + "/spine2_joint/spine3_joint/spine4_joint/spine5_joint/spine6_joint/spine7_joint", "metarig/hips_joint/leftHip_joint", "metarig/hips_joint/rightHip_joint",
		RexSpine + "/spine2_joint/spine3_joint/rightShoulder_joint/rightLatissimus",
		RexSpine + "/spine2_joint/spine3_joint/rightShoulder_joint/rightArm_joint/rightElbow_joint/rightHand_joint/rightPinky_joint");
	static readonly Kind Spino = K<spino_cs>((c, s, d) => { c.skinTextures = s; c.detailTextures = d; },
		S.LoadString337(), 10, S.LoadString338(), S.LoadString339(), S.GetString973(), S.GetText926(), S.GetText932(),
		S.GetText926(), S.GetText927(), S.GetText928(), S.GetText929(), S.GetText930(), S.GetText931(), S.GetText932(), S.GetText933(), S.GetText934(), S.GetText935(),
		S.GetText936(), S.GetText937(), S.GetText938(), S.GetText939());
	/// <summary>
	/// Both the turn bone and the look bone also appear in the bone list, which is otherwise made
	/// of shoulder and upper-arm chains.
	/// </summary>
	static readonly Kind Steg = K<steg_cs>((c, s, d) => { c.SkinTextures = s; c.ClothTextures = d; },
		"MoveForward", 10, "Dancing", "Taunts", S.ligp(), "body_joint/shoulder_R_joint/shoulder_R_armor_joint/Ljack_uparm_R_002", "body_joint/r_upper_arm_joint/edge/r_upper_arm",
		"body_joint/shoulder_R_joint/shoulder_R_armor_joint/Ljack_uparm_R_002", "body_joint/shoulder_L_joint/shoulder_L_armor_joint/upper_armLjack_uparm_L_002",
		"body_joint/shoulder_R_joint/ls_r1/shoulder_RJack_uparm_R_001",
		"body_joint/shoulder_L_joint/ls_l2/Sjack_uparm_L_002", "body_joint/l_upper_arm_joint/edge/t8/Bjacket_l_sleeve", "body_joint/shoulder_R_joint/ls_r3/RShoulder_001",
		"body_joint/shoulder_R_joint/shoulder_R_armor_joint/RShoulder_002",
		"body_joint/r_upper_arm_joint/edge/t5/Jacket_r_sleeve_004", "body_joint/r_upper_arm_joint/edge/t6/L_002", "body_joint/r_upper_arm_joint/edge/t7/J",
		"body_joint/r_upper_arm_joint/edge/t9/l__1",
		"body_joint/l_upper_arm_joint/edge/t4/K_001", "body_joint/r_upper_arm_joint/edge/r_upper_arm", "body_joint/r_upper_arm_joint/r_upper_arm_4",
		"body_joint/shoulder_L_joint/shoulder_L_armor_joint/shoulder_armor_L_002",
		"body_joint/l_upper_arm_joint/edge/l_upper_arm", "body_joint/l_upper_arm_joint/l_upper_arm_003", "body_joint/shoulder_R_joint/shoulder_R_armor_joint/shoulder_armor_R_002");
	static readonly Kind Tric = K<tric_cs>((c, s, d) => { c.skinTextures = s; c.detailTextures = d; },
		S.LoadString337(), 10, S.LoadString338(), S.LoadString339(), S.GetString1078(), S.GetString1066(), S.GetString1069(),
		S.GetString1057(), S.GetString1058(), S.GetString1059(), S.GetString1060(), S.GetString1061(), S.GetString1062(), S.GetString1063(), S.GetString1064(), S.GetString1065(),
		S.GetString1066(), S.GetString1067(), S.GetString1068(), S.GetString1069(), S.GetString1070(), S.GetString1071(), S.GetString1072(), S.GetString1073(), S.GetString1074());
	/// <summary>
	/// The ponytail chain runs from Bip01 Ponytail12 to Bip01 Ponytail16 and the tail from Tail1 to
	/// Tail3; WithLooseRenderer gives Make its extra Body renderer.
	/// </summary>
	static readonly Kind Cac = K<CharacterAnimationController>((c, s, d) => { c.SkinTextures = s; c.CoatTextures = d; },
		"SwimRun", 2, "2", "State", "attack triple", "Bip01/Bip01 Pelvis", CacSpine + "/Bip01 Spine1/Bip01 Neck",
		CacSpine + "/Bip01 L Thigh/Bip01 L Calf/Bip01 L Foot", CacSpine + "/Bip01 R Thigh/Bip01 R Calf/Bip01 R Foot",
		CacSpine + "/Bip01 Spine1/Bip01 L Upperarm/Bip01 L Forearm/Bip01 L Hand",
		CacSpine + "/Bip01 Spine1/Bip01 R Upperarm/Bip01 R Forearm/Bip01 R Hand", CacSpine + "/Bip01 Spine1/Bip01 Neck/Bip01 Head/" + Chain("Bip01 Ponytail", 12, 16),
		"Bip01/Bip01 Pelvis/Tail/" + Chain("Tail", 1, 3)).WithLooseRenderer();

	/// <summary>
	/// All thirteen kinds; the turn-lean test takes eight of them and the contact test five.
	/// </summary>
	static readonly Kind[] All = { Anky, Brach, Comp, Dilo, Dime, Para, Ptera, Raptor, Rex, Spino, Steg, Tric, Cac };

	/// <summary>
	/// Set by each Make; anim is the creature's Animator, and skin and detail are the arrays handed
	/// to its texture fields.
	/// </summary>
	Animator anim;
	Texture[] skin, detail;
	Material[] shared;
	SkinnedMeshRenderer[] renderers, levels;
	/// <summary>
	/// Collects anything written to Console.Error during a test; stderr keeps the writer to put
	/// back.
	/// </summary>
	readonly StringWriter errors = new StringWriter();
	readonly TextWriter stderr = Console.Error;

	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts with an empty capture.
	/// </summary>
	public CreatureTests()
	{
		Console.SetError(errors);
	}

	/// <summary>
	/// Restores the error writer before the base class tears down.
	/// </summary>
	public override void Dispose()
	{
		Console.SetError(stderr);
		base.Dispose();
	}

	/// <summary>
	/// Returns the controller as added by the Kind; body adds a Rigidbody, which only the ptera
	/// flight test asks for.
	/// </summary>
	MonoBehaviour Make(Kind k, bool body = false)
	{
		// The host is reset first; everything is then built inside one Build call, and the fields
		// are overwritten with the new creature's parts.
		EngineHost.Reset();
		MonoBehaviour creature = null;
		EngineHost.Build(() =>
		{
			var go = new GameObject("creature");
			// Each path is walked one name at a time, reusing a child found by Transform.Find and
			// creating it otherwise, so paths sharing a prefix share bones: "root/pelvis" and
			// "root/pelvis/Tail1/Tail2" give one root and one pelvis, and a repeated path adds
			// nothing.
			foreach (string path in k.Bones)
			{
				Transform t = go.transform;
				foreach (string part in path.Split('/'))
					t = t.Find(part) ?? Child(t, part);
			}
			anim = go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
			if (body)
				go.AddComponent<Rigidbody>();
			// Every renderer gets this same two-material array with a null shader; the panel test
			// checks that these two stay untextured, so texture swaps must land on copies.
			shared = new[] { new Material((Shader)null), new Material((Shader)null) };
			// With Loose the indexes run from -1 to 2, naming Body, LOD0, LOD1 and LOD2; without
			// it, 0 to 2 gives only the three levels.
			renderers = Enumerable.Range(k.Loose ? -1 : 0, k.Loose ? 4 : 3).Select(i => Child(go.transform,
			i < 0 ? "Body" : "LOD" + i).gameObject.AddComponent<SkinnedMeshRenderer>()).ToArray();
			// The last three renderers are the levels, which skips Body when there is one.
			levels = renderers.Skip(renderers.Length - 3).ToArray();
			foreach (SkinnedMeshRenderer r in renderers)
			{
				r.sharedMaterials = shared;
				// A single triangle on three zero vertices, enough for each renderer to have a
				// mesh.
				r.sharedMesh = new Mesh { vertices = new Vector3[3], triangles = new[] { 0, 1, 2 } };
			}
			// One LOD per level renderer, each with a 0.5 transition; Body stays out of the group,
			// so no level hides it.
			go.AddComponent<LODGroup>().SetLODs(levels.Select(r => new LOD(0.5f, new Renderer[] { r })).ToArray());
			// The controller goes on last, after the bones, Animator, AudioSource, renderers and
			// LODGroup, so whatever it looks up is already there.
			creature = k.Add(go);
			// Three 1x1 skin textures and sixteen detail ones, named by index; the panel test
			// compares them by reference.
			skin = Enumerable.Range(0, 3).Select(i => (Texture)new Texture2D(1, 1) { name = "skin" + i }).ToArray();
			detail = Enumerable.Range(0, 16).Select(i => (Texture)new Texture2D(1, 1) { name = "detail" + i }).ToArray();
			k.Textures(creature, skin, detail);
		});
		return creature;
	}

	/// <summary>
	/// SetParent with worldPositionStays false leaves the new child at its parent's origin with no
	/// rotation.
	/// </summary>
	static Transform Child(Transform parent, string name)
	{
		Transform t = new GameObject(name).transform;
		t.SetParent(parent, false);
		return t;
	}

	static void Hold(bool held, params KeyCode[] keys)
	{
		foreach (KeyCode key in keys)
			Input.SetKey(key, held);
	}

	// The bend LateUpdate lays on a bone in one frame, over a pose reset as the Animator writes it.
	static float Bend(Transform bone)
	{
		// Resetting first makes the result only what one frame writes, so repeated calls measure
		// the per-frame bend rather than an accumulated one.
		bone.localRotation = Quaternion.identity;
		EngineHost.Frame();
		// The angle of a unit quaternion is 2·acos(|w|): a 90° turn has w ≈ 0.7071 and gives
		// 2·0.7854 rad, which is 90°. Abs treats q and -q alike, and Min keeps rounding above 1
		// from making Acos return NaN.
		return 2f * (float)Math.Acos(Math.Min(1f, Math.Abs(bone.localRotation.w))) * Mathf.Rad2Deg;
	}

	/// <summary>
	/// Places one click at the given GUI point and runs the frame that handles it.
	/// </summary>
	static void Click(float x, float y)
	{
		GUI.PlaceClick(new Vector2(x, y));
		EngineHost.Frame();
	}

	// Held keys set the move, action and emote parameters; the right mouse button with the mouse moving bends
	// the look bones, which ease back once it is let go; in a walking state the creature moves forward, and A
	// turns it left and leans its turn bones.
	[Fact]
	public void EachCreatureTakesItsKeysWalksByItsStateAndBendsToTheMouse()
	{
		// Each kind runs the same script on a fresh Make.
		foreach (Kind k in All)
		{
			Transform t = Make(k).transform;
			// W, E and 1 together must give move 1, act true and emote 1.
			Hold(true, KeyCode.W, KeyCode.E, KeyCode.Alpha1);
			EngineHost.Frame();
			Assert.Equal((1, true, 1), (anim.GetInteger(k.Move), anim.GetBool(k.Act), anim.GetInteger(k.Emote)));
			Hold(false, KeyCode.W, KeyCode.E, KeyCode.Alpha1);
			Input.SetKey(KeyCode.A, true);
			EngineHost.Frame();
			// Once those keys are up, A alone must set the move parameter to the kind's Turn, so
			// released keys must also clear act and emote.
			Assert.Equal((k.Turn, false, 0), (anim.GetInteger(k.Move), anim.GetBool(k.Act), anim.GetInteger(k.Emote)));
			Input.SetKey(KeyCode.A, false);

			Transform look = t.Find(k.LookBone);
			// Without the right button held, the look bone gets no bend.
			Assert.Equal(0f, Bend(look));
			Input.SetMouseButton(1, true);
			// Every axis a controller might read is set to 1.
			foreach (string axis in new[] { "Mouse X", "Mouse Y", "Horizontal", "Vertical", S.GetText151(), S.GetText150() })
				Input.SetAxis(axis, 1f);
			EngineHost.Frame(5);
			// The kind's walk state name is the failure message, telling which creature failed.
			Assert.True(Bend(look) > 1f, k.Walk);
			Input.SetMouseButton(1, false);
			// A hundred frames after the button is let go, the bend must be back to 0 within two
			// decimals.
			EngineHost.Frame(100);
			Assert.Equal(0f, Bend(look), 2);

			// Forced into its walk state with W and A held for twenty frames, the creature must
			// have moved past 0.2 along z and turned left: a turn of -10° reads as 350°, inside
			// the 270–359 range, while a right turn would read just above 0.
			anim.SetState(k.Walk);
			Hold(true, KeyCode.W, KeyCode.A);
			EngineHost.Frame(20);
			Assert.True(t.position.z > 0.2f, k.Walk);
			Assert.InRange(t.eulerAngles.y, 270f, 359f);
			Assert.True(Bend(t.Find(k.TurnBone)) > 1f, k.Walk);
			Hold(false, KeyCode.W, KeyCode.A);
		}
		// Past the first loop of a walking or running state, A still turns it.
		foreach ((Kind k, string state) in new[] { (Anky, Anky.Walk), (Dime, "W_Run") })
		{
			Transform t = Make(k).transform;
			// The third argument sets the position in the state to 1.5, halfway into its second
			// loop.
			anim.SetState(state, null, 1.5f);
			Input.SetKey(KeyCode.A, true);
			EngineHost.Frame(5);
			Input.SetKey(KeyCode.A, false);
			Assert.InRange(t.eulerAngles.y, 270f, 359f);
		}
		// comp's second landing state runs up to about 0.2 a step and drops to rest, not on to the run's 0.4.
		Transform comp = Make(Comp).transform;
		anim.SetState(S.LoadString485());
		EngineHost.Frame(20);
		// Twenty frames at up to about 0.2 each cannot pass 4, and the range of 1 to 3 also allows
		// slowing to rest; running on at 0.4 would have reached about 8.
		Assert.InRange(comp.position.z, 1f, 3f);
		// No creature in the loops above may have written to Console.Error.
		Assert.Equal("", errors.ToString());
	}

	// The lean a turn gave holds while W keeps the creature walking, and eases back once it stops.
	[Fact]
	public void TheTurnLeanHoldsWhileWalkingAndEasesBackOnceStopped()
	{
		// The eight kinds whose lean is checked here; the rest of All are left out.
		foreach (Kind k in new[] { Anky, Brach, Dime, Para, Rex, Spino, Steg, Tric })
		{
			Transform bone = Make(k).transform.Find(k.TurnBone);
			anim.SetState(k.Walk);
			Hold(true, KeyCode.W, KeyCode.A);
			EngineHost.Frame(20);
			// A goes up while W stays held, so the walk goes on without turning.
			Input.SetKey(KeyCode.A, false);
			// Bend resets the bone on each call, so lean is what one frame lays on, and the two
			// calls compare like with like.
			float lean = Bend(bone);
			EngineHost.Frame(20);
			Assert.True(lean > 1f, k.Walk);
			// Twenty frames later, still walking, the lean must match to three decimals.
			Assert.Equal(lean, Bend(bone), 3);
			Input.SetKey(KeyCode.W, false);
			EngineHost.Frame(60);
			// With W also up, sixty frames bring it back to 0.
			Assert.Equal(0f, Bend(bone), 3);
		}
	}

	// The panel's first button steps the skin (0, 1, 2, 0) on every renderer, the second the detail texture in the
	// second slot of the levels' renderers, each on the renderer's own material copy; the third forces LOD 0, 1, 2
	// and then hands the choice back.
	[Fact]
	public void ThePanelSwapsSkinAndDetailTexturesAndStepsTheLevelOfDetail()
	{
		foreach (Kind k in All)
		{
			Make(k);
			// Clicks at (25, 50) and (70, 50) hit the first and second buttons, one each, moving
			// skin and detail from index 0 to 1.
			Click(25, 50);
			Click(70, 50);
			// All renderers, Body included, show skin 1 in slot 0; only the levels get detail 1 in
			// slot 1.
			Assert.All(renderers, r => Assert.Same(skin[1], r.sharedMaterials[0].mainTexture));
			Assert.All(levels, r => Assert.Same(detail[1], r.sharedMaterials[1].mainTexture));
			// The shared materials stay untextured, so each renderer's texture went onto its own
			// copy.
			Assert.Null(shared[0].mainTexture);
			Assert.Null(shared[1].mainTexture);
			// Two more skin clicks step from 1 to 2 and then wrap to 0.
			Click(25, 50);
			Click(25, 50);
			Assert.All(renderers, r => Assert.Same(skin[0], r.sharedMaterials[0].mainTexture));

			// The third button at (100, 115), clicked four times: after each click exactly one
			// level renderer must be visible, the one at index shown, ending on 0 again.
			foreach (int shown in new[] { 0, 1, 2, 0 })
			{
				Click(100, 115);
				Assert.Equal(Enumerable.Range(0, 3).Select(i => i == shown), levels.Select(r => r.isVisible));
			}
		}
		Assert.Equal("", errors.ToString());
	}

	// Touching the object the creature looks for by name sets its contact flag, another object does not; Space
	// clears it on the ground creatures, leaving the object on ptera.
	[Fact]
	public void TouchingTheNamedObjectSetsTheContactFlag()
	{
		// Each tuple is the kind, the name of the object it reacts to, and the Animator bool that
		// contact sets.
		foreach (var (k, name, flag) in new[] { (Comp, S.GetText245(), S.LoadString481()), (Dilo, "isGround", "innerPeace"), (Raptor, "Baldi", "Scared"), (Cac, S.GetText245(),
		"1"), (Ptera, S.GetText245(), S.LoadString481()) })
		{
			GameObject go = Make(k).gameObject;
			// Both collisions carry zero relative velocity and zero impulse, so only the other
			// object's name differs.
			var rock = new Collision(new GameObject("rock").AddComponent<BoxCollider>(), Vector3.zero, Vector3.zero);
			var named = new Collision(new GameObject(name).AddComponent<BoxCollider>(), Vector3.zero, Vector3.zero);
			// The unnamed rock is sent without a frame, and the flag must stay false.
			go.SendMessage("OnCollisionEnter", rock);
			Assert.False(anim.GetBool(flag));
			go.SendMessage("OnCollisionEnter", named);
			EngineHost.Frame();
			Assert.True(anim.GetBool(flag), name);
			// ptera clears the flag on leaving contact with the object; the others clear it on
			// Space while the contact still stands.
			if (k == Ptera)
				go.SendMessage("OnCollisionExit", named);
			else
				Input.SetKey(KeyCode.Space, true);
			EngineHost.Frame();
			Assert.False(anim.GetBool(flag), name);
		}
	}

	// ptera flies with gravity off, Space climbing and W speeding it on; landing turns gravity on and brings it to
	// rest; taking off keeps gravity on while it speeds forward.
	[Fact]
	public void PteraFliesWithGravityOffAndLandsAndTakesOffWithItOn()
	{
		// body: true gives ptera a Rigidbody, which the gravity checks read.
		Rigidbody body = Make(Ptera, body: true).GetComponent<Rigidbody>();
		Transform t = body.transform;
		anim.SetState(S.GetText780());
		Hold(true, KeyCode.Space, KeyCode.W);
		EngineHost.Frame(30);
		Assert.False(body.useGravity);
		// Zero velocity, with the creature higher and further on after thirty frames, means it
		// moves its transform rather than the Rigidbody.
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.True(t.position.y > 1f && t.position.z > 1f);

		Hold(false, KeyCode.Space, KeyCode.W);
		anim.SetState(S.GetText796());
		// A hundred frames in the landing state: gravity is on and the body falls.
		EngineHost.Frame(100);
		Assert.True(body.useGravity);
		Assert.True(body.velocity.y < 0f);
		float z = t.position.z;
		EngineHost.Frame();
		// One more frame leaves z unchanged, so forward movement has stopped.
		Assert.Equal(z, t.position.z);

		anim.SetState(S.GetText790());
		EngineHost.Frame(10);
		Assert.True(body.useGravity);
		// The take-off state moves it more than 1 along z in ten frames with gravity still on.
		Assert.True(t.position.z > z + 1f);
	}

	// A step sounds once on its frame of the state's loop, however many frames hold it, and again on the next loop.
	[Fact]
	public void AStepSoundsOnceOnItsFrameOfTheLoop()
	{
		var brach = (brach_cs)Make(Brach);
		// 4410 samples at 44100 Hz in one channel make a 0.1 s clip.
		brach.StepClipA = AudioClip.Create("step", 4410, 1, 44100, false);
		// Three frames held at 5/30 of the loop must play the clip once, not three times.
		anim.SetState(S.lhjo(), null, 5f / 30f);
		EngineHost.Frame(3);
		Assert.Equal(new[] { brach.StepClipA }, AudioSource.PlayedClips);
		// Moving to mid-loop and then to 1 + 5/30, the same point one loop later, plays it a
		// second time; PlayedClips lists every play in order.
		anim.SetState(S.lhjo(), null, 0.5f);
		EngineHost.Frame();
		anim.SetState(S.lhjo(), null, 1f + 5f / 30f);
		EngineHost.Frame();
		Assert.Equal(new[] { brach.StepClipA, brach.StepClipA }, AudioSource.PlayedClips);
	}
}
