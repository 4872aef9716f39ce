/*
 * Drives an animated, rigged character from keyboard and mouse input and draws an IMGUI panel for
 * swapping textures and forcing LOD levels. Awake caches child bones and components. Update turns
 * held keys into Animator parameters, builds up or decays the mouse look offsets, and plays
 * one-shot sounds on chosen frames of the current or next animator state. LateUpdate clamps those
 * offsets and adds them on top of the pose the Animator wrote that frame. FixedUpdate moves and
 * turns the root transform according to the active animator state and scales the global gravity
 * with the object's x scale. The fields yawStore, pitchRot and pitchStore are shared: Update and
 * FixedUpdate write them, and LateUpdate clamps and applies them.
 */
using UnityEngine;
using App.Strings;

public class spino_cs : MonoBehaviour {

	/// <summary>
	/// Each of the seven look bones gets the same pitchRot/pitchStore2 rotation in LateUpdate, so
	/// the whole chain bends by seven times that angle.
	/// </summary>
	Transform lookBone1, lookBone2, lookBone3, lookBone4, lookBone5, lookBone6, lookBone7;
	/// <summary>
	/// Each of the six turn bones gets -pitchStore about its local z axis in LateUpdate, and
	/// tiltBone gets yawStoreL.
	/// </summary>
	Transform turnBone1, turnBone2, turnBone3, turnBone4, turnBone5, turnBone6, tiltBone;
	
	AudioSource spinoSound;
	Animator anim;
	LODGroup group;
	/// <summary>
	/// OnGUI indexes entries 0 to 2, so at least three skinned renderers must sit under this
	/// object, in the order GetComponentsInChildren returns them.
	/// </summary>
	SkinnedMeshRenderer[] spinoMesh;
	
	/// <summary>
	/// Indexed by countMaterial, which cycles 0 to 2, so at least three textures are needed.
	/// </summary>
	public Texture[] skinTextures;
	/// <summary>
	/// Indexed by countSkullYawn, which cycles 0 to 15, so sixteen textures are needed, and each
	/// renderer needs a second material slot to receive them.
	/// </summary>
	public Texture[] detailTextures;
	public AudioClip growlClip;
	public AudioClip roarClip;
	public AudioClip stepClipA;
	public AudioClip stepClipB;
	public AudioClip breathClip;
	public AudioClip sniffClip;
	public AudioClip snarlClip;
	public AudioClip howlClip;
	public AudioClip gruntClip;

	/// <summary>
	/// Mouse X total while the right button is held. It is clamped to ±25 in LateUpdate and decays
	/// by 0.25 per frame after release. FixedUpdate also reads it as a turn rate in two of its
	/// branches.
	/// </summary>
	float yawStore;
	/// <summary>
	/// Inverted mouse Y total, clamped to -10..13 and applied as the look bones' x rotation. It
	/// decays by 0.5 per frame after release.
	/// </summary>
	float pitchRot;
	/// <summary>
	/// Starts at 0 and is only clamped in this class, to -40..0, before being used as the tilt bone
	/// angle.
	/// </summary>
	float yawStoreL;
	/// <summary>
	/// Body bend that FixedUpdate changes by ±0.5 per physics step while A or D turns the root. It
	/// is clamped to ±11. Update decays it by 0.25 per frame whenever the movement parameter is
	/// neither 1 nor 3.
	/// </summary>
	float pitchStore;
	/// <summary>
	/// Derived every LateUpdate as 2*yawStore - pitchStore, then clamped to ±25.
	/// </summary>
	float pitchStore2;
	/// <summary>
	/// Per-physics-step move distance before scaling. FixedUpdate ramps it toward a target that
	/// depends on the state and multiplies it by currScale in Translate.
	/// </summary>
	float headHor;
	/// <summary>
	/// Position within the current animation loop as a whole number from 0 to 30. It is forced to 0
	/// while a transition is running.
	/// </summary>
	float animFrame;
	float currScale;
	bool idle;
	/// <summary>
	/// Latch that lets a sound play once while animFrame stays on a trigger value across several
	/// frames. It is cleared when the frame moves off that branch's trigger values.
	/// </summary>
	bool once;
	/// <summary>
	/// Set once a loop of the states checked first in Update's final else branch has passed frame
	/// 25, which silences their sounds until one of the other two states in that branch clears it.
	/// </summary>
	bool loopOnce;
	/// <summary>
	/// Stage of the LOD button: 0, 1 and 2 force that LOD level next, and 3 hands selection back to
	/// the LODGroup.
	/// </summary>
	int drawEnable;
	int countMaterial;
	int countSkullYawn;
	/// <summary>
	/// Triangle count text for the first visible renderer, shown on the LOD button.
	/// </summary>
	string partTriangles;

	/// <summary>
	/// Transform.Find returns null when a path does not match, and LateUpdate uses every bone
	/// without a check. The hierarchy must therefore contain all fourteen paths before the first
	/// LateUpdate.
	/// </summary>
	void Awake () {
		
		turnBone1 = transform.Find(StringTable.GetText926());
		turnBone2 = transform.Find(StringTable.GetText927());
		turnBone3 = transform.Find(StringTable.GetText928());
		turnBone4 = transform.Find(StringTable.GetText929());
		turnBone5 = transform.Find(StringTable.GetText930());
		turnBone6 = transform.Find(StringTable.GetText931());
		lookBone1 = transform.Find(StringTable.GetText932());
		lookBone2 = transform.Find(StringTable.GetText933());
		lookBone3 = transform.Find(StringTable.GetText934());
		lookBone4 = transform.Find(StringTable.GetText935());
		lookBone5 = transform.Find(StringTable.GetText936());
		lookBone6 = transform.Find(StringTable.GetText937());
		lookBone7 = transform.Find(StringTable.GetText938());
		tiltBone = transform.Find(StringTable.GetText939());
		spinoSound = GetComponent<AudioSource>();
		anim = GetComponent<Animator>();
		group = GetComponent<LODGroup>();
		spinoMesh = GetComponentsInChildren<SkinnedMeshRenderer>();

	}
	
	/// <summary>
	/// IMGUI can call this several times per frame, but GUI.Button only reports a click once, so
	/// each click advances a counter by exactly one.
	/// </summary>
	void OnGUI () {
		
		//BODYMATERIAL
		if (GUI.Button (new Rect (5,40,40,20), StringTable.GetText315())) {
			// Cycles 0, 1, 2, 0, which keeps the index inside the three-entry skinTextures array.
			if (countMaterial != 2) {
				countMaterial += 1;
			} else {
				countMaterial = 0;
			}
			// Renderer.material gives each renderer its own material instance, so all three
			// renderers are set one by one.
			spinoMesh[0].material.mainTexture = skinTextures[countMaterial];
			spinoMesh[1].material.mainTexture = skinTextures[countMaterial];
			spinoMesh[2].material.mainTexture = skinTextures[countMaterial];
		}

		if (GUI.Button (new Rect (50,40,40,20), StringTable.GetText316())) {
			// Wraps after 15, so the index runs 0 to 15 over detailTextures.
			if (countSkullYawn != 15) {
				countSkullYawn += 1;
			} else {
				countSkullYawn = 0;
			}
			// materials[1] is the second material slot. The body texture lives in slot 0, via
			// .material.
			spinoMesh[0].materials[1].mainTexture = detailTextures[countSkullYawn];
			spinoMesh[1].materials[1].mainTexture = detailTextures[countSkullYawn];
			spinoMesh[2].materials[1].mainTexture = detailTextures[countSkullYawn];
		}

		//LOD SWITCH
		if (spinoMesh[0].isVisible) {
			partTriangles = (spinoMesh[0].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
		} else if (spinoMesh[1].isVisible) {
			partTriangles = (spinoMesh[1].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
		} else if (spinoMesh[2].isVisible) {
			partTriangles = (spinoMesh[2].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
		}

		// The label names the current stage, and a click forces that stage and advances. After 0,
		// 1 and 2, ForceLOD(-1) in case 3 returns to automatic LOD selection and the cycle
		// restarts.
		switch (drawEnable) {
		case 0:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText318() + partTriangles)) {
				group.ForceLOD(0);
				drawEnable = 1;
			}
			break;
		case 1:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText319() + partTriangles)) {
				group.ForceLOD(1);
				drawEnable = 2;
			}
			break;
		case 2:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText320() + partTriangles)) {
				group.ForceLOD(2);
				drawEnable = 3;
			}
			break;
		case 3:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText321() + partTriangles)) {
				group.ForceLOD(-1);
				drawEnable = 0;
			}
			break;
		}
		
		//GUI
		GUI.Box (new Rect (0,170,200,380), StringTable.GetText322());
		GUI.Label(new Rect(5, 200, Screen.width, Screen.height), StringTable.LoadString323());
		GUI.Label(new Rect(5, 220, Screen.width, Screen.height), StringTable.LoadString324());
		GUI.Label(new Rect(5, 240, Screen.width, Screen.height), StringTable.LoadString325());
		GUI.Label(new Rect(5, 260, Screen.width, Screen.height), StringTable.LoadString326());
		GUI.Label(new Rect(5, 280, Screen.width, Screen.height), StringTable.LoadString327());
		GUI.Label(new Rect(5, 300, Screen.width, Screen.height), StringTable.LoadString329());
		GUI.Label(new Rect(5, 320, Screen.width, Screen.height), StringTable.LoadString330());
		GUI.Label(new Rect(5, 340, Screen.width, Screen.height), StringTable.LoadString331());
		GUI.Label(new Rect(5, 360, Screen.width, Screen.height), StringTable.LoadString332());
		GUI.Label(new Rect(5, 380, Screen.width, Screen.height), StringTable.LoadString476());
		GUI.Label(new Rect(5, 400, Screen.width, Screen.height), StringTable.LoadString477());
		GUI.Label(new Rect(5, 420, Screen.width, Screen.height), StringTable.LoadString478());
		GUI.Label(new Rect(5, 440, Screen.width, Screen.height), StringTable.LoadString479());
		GUI.Label(new Rect(5, 460, Screen.width, Screen.height), StringTable.LoadString480());
	}
	
	/// <summary>
	/// Only the first matching branch in each input chain sets its parameter, so the order of the
	/// tests decides which key combination wins.
	/// </summary>
	void Update () {
	
	// Space+W and Shift+W must be tested before W alone, or they would never be reached. Example:
	// holding Shift+W sets 3, while W alone sets 1. With nothing held the parameter returns to 0.
	if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W))
		anim.SetInteger(StringTable.LoadString337(), 2);
	else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
		anim.SetInteger(StringTable.LoadString337(), 3);
	else if (Input.GetKey(KeyCode.W))
		anim.SetInteger(StringTable.LoadString337(), 1);
	else if (Input.GetKey(KeyCode.S))
		anim.SetInteger(StringTable.LoadString337(), -2);
    else if (Input.GetKey(KeyCode.A))
		anim.SetInteger(StringTable.LoadString337(), 10);
	else if (Input.GetKey(KeyCode.D))
		anim.SetInteger(StringTable.LoadString337(), -10);
	else if (Input.GetKey(KeyCode.Space))
		anim.SetInteger(StringTable.LoadString337(), 100);
	else
		anim.SetInteger(StringTable.LoadString337(), 0);
	
	// A held left mouse button sets the parameter to 1 and releasing it sets 0, so the Animator
	// sees a level rather than a single press.
	if (Input.GetKey(KeyCode.Mouse0))
		anim.SetInteger(StringTable.GetText269(), 1);
	else
		anim.SetInteger(StringTable.GetText269(), 0);
	
	// True only while E is held.
	if (Input.GetKey(KeyCode.E))
		anim.SetBool(StringTable.LoadString338(), true);
	else
		anim.SetBool(StringTable.LoadString338(), false);
	
	// When several digit keys are held, the lowest one wins. With none held the parameter is 0.
	if (Input.GetKey(KeyCode.Alpha1))
		anim.SetInteger(StringTable.LoadString339(), 1);
	else if (Input.GetKey(KeyCode.Alpha2))
		anim.SetInteger(StringTable.LoadString339(), 2);
	else if (Input.GetKey(KeyCode.Alpha3))
		anim.SetInteger(StringTable.LoadString339(), 3);
	else if (Input.GetKey(KeyCode.Alpha4))
		anim.SetInteger(StringTable.LoadString339(), 4);
	else if (Input.GetKey(KeyCode.Alpha5))
		anim.SetInteger(StringTable.LoadString339(), 5);
	else if (Input.GetKey(KeyCode.Alpha6))
		anim.SetInteger(StringTable.LoadString339(), 6);
	else if (Input.GetKey(KeyCode.Alpha7))
		anim.SetInteger(StringTable.LoadString339(), 7);
	else
		anim.SetInteger(StringTable.LoadString339(), 0);

	// idle here is the value computed in the previous frame, because it is recomputed further
	// down. Mouse look is ignored during the states listed there and decays instead.
	if (Input.GetKey(KeyCode.Mouse1) && !idle) {
	yawStore += Input.GetAxis(StringTable.GetText151())*1f;
	pitchRot += -Input.GetAxis(StringTable.GetText150())*1f;
	} else if (yawStore != 0 || pitchRot != 0) {

	// Steps yaw toward 0 by 0.25 per frame and snaps once within 0.25. Example: 1.1 → 0.85 → 0.6 →
	// 0.35 → 0.1 → 0.
	if (yawStore < 0) {
		if (yawStore < -0.25f)
			yawStore += 0.25f;
		else
			yawStore = 0f;
	} else if (yawStore > 0) {
		if (yawStore > 0.25f)
			yawStore -= 0.25f;
		else 
			yawStore = 0f;
	}

	// Pitch steps toward 0 twice as fast, 0.5 per frame. Example: -1.2 → -0.7 → -0.2 → 0.
	if (pitchRot < 0) {
		if (pitchRot < -0.5f)
			pitchRot += 0.5f;
		else {
			pitchRot = 0f;
			idle = false;
		}
	} else if (pitchRot > 0) {
		if (pitchRot > 0.5f)
			pitchRot -= 0.5f;
		else {
			pitchRot = 0f;
			idle = false;
		}
	}
	} 
	
	// Being in any of these nine base-layer states marks the character idle, which blocks mouse
	// look from the next frame on.
	if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText940())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText941())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText942())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText943())
 	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText944())
 	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText945())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText946())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText947())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText948()))
	{idle = true;}
	else {idle = false;}
	
	// Movement values 1 and 3 (W, or Shift+W) keep the body bend FixedUpdate built up. Any other
	// value lets it ease back by 0.25 per frame, for example 0.6 → 0.35 → 0.1 → 0.
	if (anim.GetInteger(StringTable.LoadString337()) != 1 && anim.GetInteger(StringTable.LoadString337()) != 3 && pitchStore != 0) {
		if (pitchStore < 0) {
			if (pitchStore < -0.25f)
				pitchStore += 0.25f;
			else
				pitchStore = 0f;
		} else if (pitchStore > 0) {
			if (pitchStore > 0.25f)
				pitchStore -= 0.25f;
			else 
				pitchStore = 0f;
		}
	}
	
	//SOUNDS
	animFrame = anim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1f;
	
	// While a transition runs the frame reads 0, so branches that test the next state and frame 0
	// fire during the blend into that state.
	if (anim.GetAnimatorTransitionInfo(0).normalizedTime != 0f) {animFrame = 0f;}
	
	// Scales the loop to 30 steps and rounds. For example, 0.4 becomes 12 and 0.49 becomes 15. The
	// same value can hold for several Update calls, which is why every trigger checks once.
	animFrame = Mathf.Round(animFrame * 30f);
	
	// This else-if chain handles one state group per frame, and the first group that matches wins.
	// Each branch plays its clips at its own frame values and clears once off them.
	if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText949())) {
		if (animFrame == 0 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(stepClipA, Random.Range(0.75f, 1f));
		once = true;
		} else if (animFrame != 0)
		{once = false;}
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText950())) {
			
		// These are three separate ifs, but the first one that plays sets once, which blocks the
		// others in the same frame. once is cleared only when the frame is none of 10, 15 or 20.
		if (animFrame == 10 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(gruntClip, Random.Range(.4f, .6f));
		once = true;
		}
		if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(gruntClip, Random.Range(.4f, .6f));
		once = true;
		}
		if (animFrame == 20 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(gruntClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 10 && animFrame != 15 && animFrame != 20)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText946())) {
		
		if (animFrame == 5 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(.4f, .6f));
		once = true;
		}
		if (animFrame == 10 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(.4f, .6f));
		once = true;
		}
		if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 5 && animFrame != 10 && animFrame != 15)
		{once = false;}
		
		
		
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText951())) {
		
		if (animFrame == 0 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(stepClipB, Random.Range(.75f, 1f));
		once = true;
		} else if (animFrame != 0)
		{once = false;}
		
		
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText947())) {
			
		if (animFrame == 0 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(breathClip, Random.Range(.75f, 1f));
		once = true;
		} else if (animFrame != 0)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText952()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText953()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText945()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText940()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText940())) {
		
		// The sniff plays only in one state of this group, while the roar at frame 15 plays in
		// every state of the group. once is kept while the frame is 5 or 15.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText940()) && animFrame == 5 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(sniffClip, Random.Range(.4f, .6f));
		once = true;
		}
		if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(roarClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 5 && animFrame != 15)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText954()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText955()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText956()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText957())) {
			
		if (animFrame == 13 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame == 25 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 13 && animFrame != 25)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText958()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText959())) {
		
		if (animFrame == 13 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(1f, 1.5f));
		once = true;
		} else if (animFrame == 21 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 13 && animFrame != 15 && animFrame != 21)
		{once = false;}
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText960()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText961()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText962()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText963()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText964()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText965()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText966())) {

		// Frame 1 adds a breath only for the last two states of the group. Frame 15 plays a growl
		// in all of them and stacks a louder snarl for those same two.
		if (animFrame == 1 && !once && (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText965()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText966())) ) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(breathClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.25f, .5f));
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText965()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText966())) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(1f, 1.5f));
		}
		once = true;
		} else if (animFrame != 1 && animFrame != 15)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText967()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText968())) {
		
		if (animFrame == 25 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 25)
		{once = false;}
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText969())) {
			
		if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame == 27 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 15 && animFrame != 27)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText970())) {
	
		if (animFrame == 20 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		}
		// once is cleared on any frame other than 20, so the growl plays once per loop.
		if (animFrame != 20) {once = false;}
			
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText971())) {
		
		if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 15)
		{once = false;}
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString972())) {
		
		if (animFrame == 13 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.75f, 1f));
		once = true;
		} else if (animFrame == 25 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.75f, 1f));
		once = true;
		} else if (animFrame != 13 && animFrame != 25)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString973())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString973())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString974())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString974())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText948())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText948())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString975())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString975())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString976())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString976())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString977())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString977())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString978())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString978())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString979())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString979())
				|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString980())
				|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString980())
				) {
		// Frame 0 also covers transitions into these states. The pitch is not re-rolled here, so
		// these clips use whatever pitch was set last. The extra step or breath clip depends on
		// which state is next.
		if (animFrame == 0 && !once) {
		spinoSound.PlayOneShot(growlClip, Random.Range(.4f, .6f));
		if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString976())) {
		spinoSound.PlayOneShot(stepClipA, Random.Range(.75f, 1f));
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString975())) {
		spinoSound.PlayOneShot(stepClipB, Random.Range(.75f, 1f));
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString977()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString978()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString979()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString980())) {
		spinoSound.PlayOneShot(breathClip, Random.Range(0.4f,0.6f));
		}
		once = true;
		} else if (animFrame == 15 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(growlClip, Random.Range(.75f, 1f));
		once = true;
		} else if (animFrame == 20 && !once) {
		// The snarl plays only for four of the current states. In the others, once stays false at
		// frame 20, and nothing plays.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString977()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString978()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString979()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString980())) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(snarlClip, Random.Range(1f, 1.5f));
		once = true;
		}
		} else if (animFrame != 0 && animFrame != 15 && animFrame != 20)
		{once = false;}
		
		
		
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText941())) {
		
		if (animFrame == 1 && !once) {
		spinoSound.pitch = Random.Range(1f, 1.25f);
		spinoSound.PlayOneShot(howlClip, Random.Range(.4f, .6f));
		once = true;
		} else if (animFrame != 1)
		{once = false;}
		
		
		
		} else {
			// On the first pass through these two states, a breath plays at frame 0 and a growl at
			// frame 25. Past frame 25 loopOnce is set, so later loops stay silent until one of the
			// next two states clears it.
			if (!loopOnce && (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText943()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText944()))) {
		
			if (animFrame == 0 && !once) {
			// A range of equal bounds always returns 0.5, so this pitch is fixed.
			spinoSound.pitch = Random.Range(.5f, .5f);
			spinoSound.PlayOneShot(breathClip, Random.Range(.5f, .75f));
			once = true;
			} else if (animFrame == 25 && !once) {
			spinoSound.pitch = Random.Range(.9f, .9f);
			spinoSound.PlayOneShot(growlClip, Random.Range(1.5f, 2f));
			once = true;
			} else if (animFrame != 0 && animFrame != 25)
			{once = false;}
			
			if (animFrame > 25)
			{loopOnce = true;}
			
			} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString981()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString982()))
			{loopOnce = false;
		
			// Entering either of these states clears loopOnce and plays a sniff at frame 2 of each
			// loop.
			if (animFrame == 2 && !once) {
			spinoSound.pitch = Random.Range(.75f, .75f);
			spinoSound.PlayOneShot(sniffClip, Random.Range(1f, 1.25f));
			once = true;
			} else if (animFrame != 2)
			{once = false;}
		}
			
		}
	
	}

	/// <summary>
	/// Runs after the Animator has posed the bones this frame, so the rotations below are
	/// multiplied on top of the animated pose.
	/// </summary>
	void LateUpdate () {

	//Clamps For Animation Blending
	pitchStore = Mathf.Clamp(pitchStore, -11f, 11f);
	// These clamps bound the offsets however long a key or mouse button is held, since Update and
	// FixedUpdate only add to them.
	yawStore = Mathf.Clamp(yawStore, -25f, 25f);
	pitchRot = Mathf.Clamp(pitchRot, -10f, 13f);
	yawStoreL = Mathf.Clamp(yawStoreL, -40f, 0f);
	pitchStore2 = yawStore - pitchStore;

	pitchStore2 += yawStore;
	pitchStore2 = Mathf.Clamp(pitchStore2, -25f, 25f);

	// The same offset goes on seven bones, so pitchRot at its limit of 13 bends the chain by 91
	// degrees in total about x.
	lookBone1.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone2.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone3.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone4.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone5.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone6.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	lookBone7.transform.localRotation *= Quaternion.Euler(new Vector3(-pitchRot, 0, -pitchStore2));
	// Six bones each take -pitchStore, so at the clamp of 11 the chain turns 66 degrees about z.
	turnBone1.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));
	turnBone2.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));
	turnBone3.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));
	turnBone4.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));
	turnBone5.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));
	turnBone6.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -pitchStore));

	// The tilt bone turns about the negative local x axis by yawStoreL, whose range is -40..0.
	tiltBone.transform.localRotation *= Quaternion.AngleAxis(yawStoreL, new Vector3(-1, 0, 0));
	
	}

	/// <summary>
	/// Movement runs at the physics rate, and Time.deltaTime inside FixedUpdate returns the fixed
	/// step. For example, at 0.02 s a ramp of 0.5 per second moves headHor by 0.01 per step.
	/// </summary>
	void FixedUpdate () {
	
	// Physics.gravity is global, so every rigidbody in the scene falls at 40 times this object's x
	// scale. For example, a scale of 0.5 gives -20 on y.
	currScale = transform.localScale.x;
	Physics.gravity = new Vector3 (0, -currScale*40, 0);
	
	// The branches below are tested in order, and the first state group that matches, as current
	// or next state, decides turning and movement for this step. If no group matches, headHor
	// keeps its value and the root does not move.
	if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString973())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString973())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString976())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString976())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText971())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText971())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText969())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText969())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText970())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText970())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText948())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText948()))
	{

		// A/D turning and bending are skipped while either of these two states is next.
		if (!anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText952()))
		{
		if (!anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText953()))
		{
        // A turns the root 1.5 degrees per step about -y and adds 0.5 to pitchStore. D does the
        // opposite.
        if (Input.GetKey(KeyCode.A)) {
            transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, -1, 0));
			pitchStore += 0.5f;
        }
        else if (Input.GetKey(KeyCode.D)) {
            transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, 1, 0));
			pitchStore -= 0.5f;
		}}}
		
		// Eases toward 0.3 by 0.01 per 0.02 s step. It hovers within one step of 0.3 rather than
		// settling on it.
		if (headHor < 0.3f) {
		headHor = headHor + Time.deltaTime*0.5f;
		} else if (headHor > 0.3f) {
		headHor = headHor - Time.deltaTime*0.5f;
		}
		
		// Stops forward motion for the last 40% of this state.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText971())) {
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6) {
		headHor = 0;
		}
		}
		
		// In this state speed fades at 0.25 per second, on top of the easing above, and drops to 0
		// after 70%.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString983())) {
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7) {
		headHor = 0;
		} else if (headHor > 0) {
		headHor = headHor - Time.deltaTime*0.25f;
		}
		}
		
		// Moving into this state stops forward motion at once.
		if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText940())) {
		headHor = 0;
		}
		
		// Translate works in local space, so the object moves along its own forward axis. Example:
		// headHor 0.3 at scale 1 and a 0.02 s step gives 15 units per second.
		transform.Translate(0,0,headHor*currScale);
	
	} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText967())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText968())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText968())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText967())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString984())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString984())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString985())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString985())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString986())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString986()))
	{

		// Here A turns about +y, the reverse of the first group. The turn only happens between 30%
		// and 90% of the state, but pitchStore changes every step a key is held.
		if (Input.GetKey(KeyCode.A)) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9) {
			transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, 1, 0));
			}}
			pitchStore += 0.5f;
		} else if (Input.GetKey(KeyCode.D)) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9) {
			transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, -1, 0));
			}}
			pitchStore -= 0.5f;
		}
		
		// Between 40% and 90% headHor falls to about -0.35, so the object moves backward along its
		// forward axis. Outside that window it is held at 0.
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4) {
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9) {
		if (headHor > -0.35f) {
		headHor = headHor - Time.deltaTime*0.5f;
		}														
		} else {
		headHor = 0;
		}
		} else {
		headHor = 0;
		}
	
		transform.Translate(0,0,headHor*currScale);
	
	} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText960())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText961())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText961())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText960())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText962())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText962())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText963())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText963())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText964())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText964()))
	{

		// In this group the turn happens only during the first 60% of the state.
		if (Input.GetKey(KeyCode.A)) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6) {
			transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, -1, 0));
			}
			pitchStore += 0.5f;
		} else if (Input.GetKey(KeyCode.D)) {
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6) {
			transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, 1, 0));
			}
			pitchStore -= 0.5f;
		}
		
		// Ramps forward speed up to about 0.35 during the first 55% of the state, then stops.
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.55) {
		if (headHor < 0.35f) {
		headHor = headHor + Time.deltaTime*0.5f;
		}
		} else {headHor = 0;}
		
		transform.Translate(0,0,headHor*currScale);
		
	} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText965())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText965())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText966())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText966()))
	{ 
		// Ramps three times faster, 1.5 per second, to about 0.5, and stops after 60% of the
		// state.
		if (headHor < 0.5f) {
		headHor = headHor + Time.deltaTime*1.5f;
		}
		
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6) {
		headHor = 0;
		}
		
		transform.Translate(0,0,headHor*currScale);
	
	} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText954())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText954())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText957())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText957()))
	{
		// While the right mouse button is held, the root turns yawStore/32 degrees per step. For
		// example, yawStore 16 gives 0.5 degrees, and the clamp of 25 gives at most about 0.78.
		if (Input.GetKey(KeyCode.Mouse1)) {
		transform.localRotation *= Quaternion.AngleAxis(yawStore / 32f, new Vector3(0, 1, 0));
		}
		
		if (headHor < 0.1f) {
		headHor = headHor + Time.deltaTime*0.5f;
		}
		
		// Moves along local -x at up to about 0.1 per step times scale.
		transform.Translate(-headHor*currScale,0,0);
	
	} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText955())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText955())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText956())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText956()))
	{
		if (Input.GetKey(KeyCode.Mouse1)) {
		transform.localRotation *= Quaternion.AngleAxis(yawStore / 32f, new Vector3(0, 1, 0));
		}
		
		if (headHor < 0.1f) {
		headHor = headHor + Time.deltaTime*0.5f;
		}
		
		// Mirror of the previous group: same turning rule, but movement along local +x.
		transform.Translate(headHor*currScale,0,0);
	
	} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString974())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString974())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString979())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString979())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString980())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString980())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString977())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString977())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString978())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString978())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString975())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString975())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString972())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString972())
	 || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString987())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString987()))
	{ 
		
	// Same A/D turning and bend as the first group, always applied here without the next-state
	// checks.
	if (Input.GetKey(KeyCode.A)) {
		transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, -1, 0));
		pitchStore += 0.5f;
	} else if (Input.GetKey(KeyCode.D)) {
		transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, 1, 0));
		pitchStore -= 0.5f;
	}
	
	if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString975())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString975()))
	 {
		if (headHor > 0.6f) {
		headHor = headHor - Time.deltaTime*0.5f;
		}
	 }
		
		if (headHor < 0.75f) {
		headHor = headHor + Time.deltaTime*1.5f;
		}
		
		transform.Translate(0,0,headHor*currScale);
		
	}else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText952())
	 || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText953()))
	{
		// In these two states headHor is zeroed, so the next group that moves starts its ramp from
		// rest.
		headHor = 0;
		transform.Translate(0,0,headHor*currScale);
	}
	
	}
}
