/*
 * Drives a rigged character demo from keyboard, mouse and Animator state. Awake caches bones and
 * components. Update turns held keys into Animator parameters, eases the procedural bend values
 * and plays one-shot sounds on set frames of each state. LateUpdate clamps those values and
 * rotates bones on top of the animated pose, and FixedUpdate steers and translates the root per
 * state. OnGUI cycles textures and LOD levels and lists the controls. Update and FixedUpdate
 * change sideBend, forwardBend, delta, chestPitch and turnLean, which LateUpdate clamps and
 * consumes. Awake must run first, because the other callbacks use its cached references without
 * checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every per-frame callback reads the Animator's layer-0 current and next state by name, so these
/// names must match the controller exactly. A state that matches no branch gets no sound and no
/// root motion from this script.
/// </summary>
public class dilo_cs : MonoBehaviour {
	
	//Non-Editable Values
	
	//For Movement Directions
	private Transform bodyBone01;
	/// <summary>
	/// With bodyBone01 above, these body bones take the lateral lean and forward bend in
	/// LateUpdate. Awake maps 01 to the left hand, 02 to 05 to the right arm chain and 06 to the
	/// neck. The remaining ones are sleeve and other child bones under the arms.
	/// </summary>
	private Transform bodyBone02;
	private Transform bodyBone03;
	private Transform bodyBone04;
	private Transform bodyBone05;
	private Transform bodyBone06;
	private Transform bodyBone07;
	private Transform bodyBone08;
	private Transform bodyBone09;
	private Transform bodyBone10;
	private Transform bodyBone11;
	/// <summary>
	/// Chin bone under the head; LateUpdate tilts it about local -X by chestPitch.
	/// </summary>
	private Transform pitchBone;
	/// <summary>
	/// Turn bones run from the Bip01 root through pelvis, spine, both legs and the left arm down to
	/// the forearm. Each gets turnLean about -Z, and because they are chained parent to child, each
	/// bone's roll is carried by its descendants as well.
	/// </summary>
	private Transform turnBone01;
	private Transform turnBone02;
	private Transform turnBone03;
	private Transform turnBone04;
	private Transform turnBone05;
	private Transform turnBone06;
	private Transform turnBone07;
	private Transform turnBone08;
	private Transform turnBone09;
	private Transform turnBone10;
	private Transform turnBone11;
	private Transform turnBone12;
	/// <summary>
	/// Counter bones (the head and a left upper-arm child) get the negative of delta, opposite to
	/// the bones that receive delta itself.
	/// </summary>
	private Transform counterBone01;
	private Transform counterBone02;
	
	//For Animation Effects
	private	float sideBend;
	/// <summary>
	/// forwardBend and sideBend (above) are degrees steered by the Horizontal and Vertical input
	/// axes while Mouse1 is held. LateUpdate clamps forwardBend to 0..9, so only positive values
	/// survive a frame.
	/// </summary>
	private	float forwardBend;
	/// <summary>
	/// delta is kept in -40..0 by LateUpdate (-20..0 in the crawl and prone idles). It eases back
	/// by one degree per frame once Mouse1 is released or the state is idle.
	/// </summary>
	private	float delta;
	/// <summary>
	/// Degrees of chin tilt, clamped to -40..0. It drops 5 per frame while E is held in RunForwards
	/// or RunBackwards and climbs 1 per frame otherwise, so full tilt takes 8 frames and recovery
	/// 40.
	/// </summary>
	private	float chestPitch;
	/// <summary>
	/// Degrees of roll added to the turn bones. FixedUpdate adds plus or minus 0.5 per physics step
	/// while steering, Update eases it back 0.3 per frame, and LateUpdate clamps it to ±7.5.
	/// </summary>
	private	float turnLean;
	/// <summary>
	/// Derived afresh each LateUpdate from sideBend and turnLean; it carries nothing between
	/// frames.
	/// </summary>
	private	float lateralLean;
	/// <summary>
	/// Root translation per physics step, before multiplying by scale. It is kept across states, so
	/// a state that does not set it inherits the previous speed.
	/// </summary>
	private	float moveSpeed;
	/// <summary>
	/// Vertical translation per physics step used by the lift states. It is a per-step offset, not
	/// a target height, so while it is positive the root keeps rising.
	/// </summary>
	private	float liftHeight;
	/// <summary>
	/// Position inside the current state's loop, rounded to whole steps from 0 to 30; Update
	/// compares it against each state's trigger frames.
	/// </summary>
	private	float animFrame;
	/// <summary>
	/// Copy of the local scale's x component, read each FixedUpdate to scale gravity and every
	/// translation.
	/// </summary>
	private	float scale;
	
	//For Animator State Check
	private	bool  isIdle;
	/// <summary>
	/// Latch that lets a sound play once per visit to its trigger frame. It is cleared as soon as
	/// animFrame leaves that frame.
	/// </summary>
	private	bool  soundPlayed;
	/// <summary>
	/// Set once the IdleDone sequence passes frame 20, so its breath and thud play only on the
	/// first loop. Entering StandingVSWeaponUnSheathed clears it.
	/// </summary>
	private	bool  sequenceDone;
	
	//For Other Listings
	private	int   lodMode;
	/// <summary>
	/// Cycles 0, 1, 2 and back to 0, so SkinTextures needs at least three entries.
	/// </summary>
	private	int   skinIndex;
	/// <summary>
	/// Cycles 0 to 15 and back to 0, so DetailTextures needs at least sixteen entries.
	/// </summary>
	private	int   detailIndex;
	/// <summary>
	/// Starts null, which concatenates as empty text. It keeps its previous value on frames when
	/// none of the first three renderers is visible.
	/// </summary>
	private	string triangleLabel;
	
	//AnimationandModelScripts
	private Animator animClip;
	private AudioSource animSound;
	private LODGroup animLod;
	/// <summary>
	/// Skinned renderers in hierarchy order. OnGUI uses the first three and expects each to have a
	/// second material slot.
	/// </summary>
	private SkinnedMeshRenderer[] ranSKin;
	// Swap Textures
	public Texture[]  SkinTextures;
	public Texture[]  DetailTextures;
	// Sounds
	public AudioClip  ThudClip;
	public AudioClip  StompClip;
	public AudioClip  RoarClip;
	public AudioClip  GrowlClip;
	public AudioClip  SnortClip;
	public AudioClip  ScuffClip;
	public AudioClip  BreathClip;
	public AudioClip  HissClip;
	public AudioClip  StepClip;
	
	/// <summary>
	/// Finds bones by fixed paths under this transform. Transform.Find returns null for a missing
	/// path, and LateUpdate uses every bone without a null check, so each path must exist in the
	/// rig. The component lookups likewise expect an AudioSource, Animator and LODGroup on this
	/// object.
	/// </summary>
	void Awake () {
		//For Movement Directions
		turnBone01 	= transform.Find ("Bip01");
		turnBone02 	= transform.Find ("Bip01/Bip01 Pelvis");
		turnBone03 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine"); 
		turnBone04 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh");
		turnBone05 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf");
		turnBone06	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf/Bip01 L Foot");
		turnBone07 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh");
		turnBone08 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf");
		turnBone09 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf/Bip01 R Foot");
		turnBone10	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle");
		turnBone11 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm");
		turnBone12 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm");
		bodyBone01 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand");
		bodyBone02 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle");
		bodyBone03 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle/Bip01 R UpperArm");
		bodyBone04	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm");
		bodyBone05 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand");
		bodyBone06 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Neck");
		counterBone01	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Neck/Bip01 Head");
		counterBone02	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Sleeve2");
		bodyBone07	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Sleeve");
		bodyBone08 = transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Sleeve2");
		bodyBone09 = transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Sleeve");
		bodyBone10 		= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 R Breast2");
		bodyBone11 	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 R Breast");
		pitchBone	= transform.Find ("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Neck/Bip01 Head/ChinMid");
		
		// Animation and Sound
		animSound 	= GetComponent<AudioSource>();
		animClip 	= GetComponent<Animator>();
		animLod 	= GetComponent<LODGroup>();
		// Without arguments this skips renderers on inactive children, which would shift the
		// indices OnGUI relies on.
		ranSKin 	= GetComponentsInChildren<SkinnedMeshRenderer>();
	}
	
	/// <summary>
	/// Called for each GUI event, possibly several times a frame. A button returns true only on the
	/// event that completes a click, so each click advances an index once.
	/// </summary>
	void OnGUI () {
		// Button for Changing Textures to be used.
		if (GUI.Button (new Rect (5, 40, 40, 20), "Swap")) {
			if (skinIndex != 2) {
				skinIndex += 1;
			} else {
				skinIndex = 0;
			}
			ranSKin[0].material.mainTexture = SkinTextures[skinIndex];
			ranSKin[1].material.mainTexture = SkinTextures[skinIndex];
			ranSKin[2].material.mainTexture = SkinTextures[skinIndex];
		} // End of Swap
		// Button for Changing Textures that is patterned.
		if (GUI.Button (new Rect (50, 40, 40, 20), "Swap")) {
			// materials[1] is the second material slot, so every one of the three renderers must
			// have at least two materials.
			if (detailIndex != 15) {
				detailIndex += 1;
			} else {
				detailIndex = 0;
			}
			ranSKin[0].materials[1].mainTexture = DetailTextures[detailIndex];
			ranSKin[1].materials[1].mainTexture = DetailTextures[detailIndex];
			ranSKin[2].materials[1].mainTexture = DetailTextures[detailIndex];
		} // End of Change Textures for Patterns
		// Switch for Getting Triangle Count
		if (ranSKin[0].isVisible) { 
			triangleLabel = (ranSKin[0].sharedMesh.triangles.Length / 3) + " Tri's";
		} else if (ranSKin[1].isVisible) {
			triangleLabel = (ranSKin[1].sharedMesh.triangles.Length / 3) + " Tri's";
		} else if (ranSKin[2].isVisible) {
			triangleLabel = (ranSKin[2].sharedMesh.triangles.Length / 3) + " Tri's";
		}
		// Each click forces the LOD level the label names and moves on to the next label.
		// ForceLOD(-1) hands selection back to the LODGroup, and the cycle returns to case 0.
		switch (lodMode) {
		case 0:
			if (GUI.Button (new Rect(5,100,190,30), " Original: " + triangleLabel)) {
				animLod.ForceLOD (0);
				lodMode = 1;
			}
			break;
		case 1:
			if (GUI.Button (new Rect(5,100,190,30), " LOD1: " + triangleLabel)) {
				animLod.ForceLOD (1);
				lodMode = 2;
			}	
			break;
		case 2:
			if (GUI.Button (new Rect(5,100,190,30), " LOD2: " + triangleLabel)) {
				animLod.ForceLOD (2);
				lodMode = 3;
			}	
			break;
		case 3:
			if (GUI.Button (new Rect(5,100,190,30), " Automatic: " + triangleLabel)) {
				animLod.ForceLOD (-1);
				lodMode = 0;
			}	
			break;
		}
		//Animation and Texture
		GUI.Box (new Rect (0,170,200,380), "Mecanim Animations List");
		GUI.Label (new Rect (5, 200, Screen.width, Screen.height), "Press 1 - Stand Around");
		GUI.Label (new Rect (5, 220, Screen.width, Screen.height), "Press 2 - Talking");
		GUI.Label (new Rect (5, 240, Screen.width, Screen.height), "Press 3 - Texting");
		GUI.Label (new Rect (5, 260, Screen.width, Screen.height), "Press 4 - Bow");
		GUI.Label (new Rect (5, 280, Screen.width, Screen.height), "Press 5 - Wave");
		GUI.Label (new Rect (5, 300, Screen.width, Screen.height), "Press 6 - Work Out");
		GUI.Label (new Rect (5, 320, Screen.width, Screen.height), "Hold 7 - Sit (Tighter)");
		GUI.Label (new Rect (5, 340, Screen.width, Screen.height), "Press 6 - Texting (Sitting)");
		GUI.Label (new Rect (5, 360, Screen.width, Screen.height), "\" - Clap");
		GUI.Label (new Rect (5, 380, Screen.width, Screen.height), "SHIFT + W - Run");
		GUI.Label (new Rect (5, 400, Screen.width, Screen.height), "W - Walk Forward");
		GUI.Label (new Rect (5, 420, Screen.width, Screen.height), "S - Move Backward");
		GUI.Label (new Rect (5, 440, Screen.width, Screen.height), "SHIFT + A - Run Left");
		GUI.Label (new Rect (5, 460, Screen.width, Screen.height), "A - Walk Left");
		GUI.Label (new Rect (5, 480, Screen.width, Screen.height), "D - Walk Right");
	}
	
	/// <summary>
	/// Sets innerPeace when touching an object named exactly isGround. Update clears it on Space,
	/// and FixedUpdate clears it in the two lift states.
	/// </summary>
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "isGround") { 
			animClip.SetBool ("innerPeace", true);
		}
	}
	
	/// <summary>
	/// Runs once per rendered frame: key polling into Animator parameters first, then easing of the
	/// bend values, then frame-keyed sounds.
	/// </summary>
	void Update () {
		//Animation Updating
		if (Input.GetKey (KeyCode.Mouse0) && Input.GetKey (KeyCode.LeftShift)) {
			animClip.SetInteger ("ihnedud", 2);
		} else if (Input.GetKey (KeyCode.Mouse0)) {
			animClip.SetInteger ("ihnedud", 1);
		}else {
			animClip.SetInteger ("ihnedud", 0);
		}
		// Space takes this branch only outside the walk and run states, current or next. When it
		// does, none of the innerPing assignments below runs, so that parameter keeps last frame's
		// value.
		if (Input.GetKey (KeyCode.Space) &&
		    !animClip.GetCurrentAnimatorStateInfo (0).IsName ("WalkXX") &&
		    !animClip.GetNextAnimatorStateInfo (0).IsName ("WalkXX") &&
		    !animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunXX") &&
		    !animClip.GetNextAnimatorStateInfo (0).IsName ("RunXX") &&
		    !animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunLeft") &&
		    !animClip.GetNextAnimatorStateInfo (0).IsName ("RunLeft")) {
			animClip.SetBool ("innerPeace", false);
		} else if (Input.GetKey (KeyCode.LeftShift) && Input.GetKey (KeyCode.W)) {
			animClip.SetInteger ("innerPing", 4);
		} else if (Input.GetKey (KeyCode.LeftControl) && Input.GetKey (KeyCode.W)) {
			animClip.SetInteger ("innerPing", 3);
		} else if (Input.GetKey (KeyCode.W)) {
			animClip.SetInteger ("innerPing", 1);
		} else if (Input.GetKey (KeyCode.S)) {
			animClip.SetInteger ("innerPing", -1);
		} else if (Input.GetKey (KeyCode.A)) {
			animClip.SetInteger ("innerPing", 2);
		} else if (Input.GetKey (KeyCode.D)) {
			animClip.SetInteger ("innerPing", -2);
		} else if (Input.GetKey (KeyCode.LeftControl)) {
			animClip.SetInteger ("innerPing", -4);
		} else {
			animClip.SetInteger ("innerPing", 0);
		}
		
		//Animation Listing
		if (Input.GetKey (KeyCode.Alpha1)) {
			animClip.SetInteger ("whereGoodAt", 1);
		}else if (Input.GetKey (KeyCode.Alpha2)) {
			animClip.SetInteger ("whereGoodAt", 2);
		}else if (Input.GetKey (KeyCode.Alpha3)) {
			animClip.SetInteger ("whereGoodAt", 3);
		}else if (Input.GetKey (KeyCode.Alpha4)) {
			animClip.SetInteger ("whereGoodAt", 4);
		}else if (Input.GetKey (KeyCode.Alpha5)) {
			animClip.SetInteger ("whereGoodAt", 5);
		}else if (Input.GetKey (KeyCode.Alpha6)) {
			animClip.SetInteger ("whereGoodAt", 6);
		}else if (Input.GetKey (KeyCode.Alpha7)) {
			animClip.SetInteger ("whereGoodAt", -1);
		}else {
			animClip.SetInteger ("whereGoodAt", 0);
		}
		if (Input.GetKey (KeyCode.E)) {
			animClip.SetBool ("whereWouldYouGo", true);
		} else {
			animClip.SetBool ("whereWouldYouGo", false);
		}
		
		// isIdle blocks input bending in these states and is recomputed at the start of each
		// frame.
		if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("Idle01") ||
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("IdleDone") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("LowIdleDone") || 
			animClip.GetCurrentAnimatorStateInfo (0).IsName ("MediumIdleDone") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("HighIdleDone") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("HeadTurnLeft") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("HeadTurnRight")) {
			isIdle = true;
		} else {
			isIdle = false;
		}
		// While Mouse1 is held outside idle, each axis adds half its value in degrees per frame.
		// Both delta branches move it by minus eight times the Horizontal axis. Example:
		// Horizontal 0.5 gives forwardBend -0.25 (clamped to 0 in LateUpdate) and delta -4 per
		// frame.
		if (Input.GetKey (KeyCode.Mouse1) && !isIdle) {
			sideBend += Input.GetAxis ("Vertical") * 0.5f;
			forwardBend += -Input.GetAxis ("Horizontal") * 0.5f;
			if (forwardBend < 0) {
				delta += -Input.GetAxis ("Horizontal") * 8;
			} else {
				delta -= Input.GetAxis ("Horizontal") * 8;
			}
		} else if (sideBend != 0 || forwardBend != 0 || delta != 0) {
			if (sideBend < 0) {
				if (sideBend < -0.25f) {
					sideBend += 0.25f;
				} else {
					sideBend = 0;
				}
			} else if (sideBend > 0) {
				if (sideBend > 0.25f) {
					sideBend -= 0.25f;
				} else {
					sideBend = 0;
				}
			}
			if (forwardBend < 0) {
				if(forwardBend < -0.25f) {
					forwardBend += 0.25f;
				} else {
					forwardBend = 0;
					isIdle = false;
				}
			} else if (forwardBend > 0) {
				if(forwardBend > 0.25f) {
					forwardBend -= 0.25f;
				} else {
					forwardBend = 0;
					isIdle = false;
				}
			}
			if (delta < 0) {
				if(delta < -1f) {
					delta += 1;
				} else {
					delta = 0;
				}
			}
		}
		// Runs every frame. LateUpdate clamps the result, so holding E past eight frames leaves it
		// at -40.
		if (Input.GetKey (KeyCode.E) &&
		    (animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunForwards") || animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunBackwards"))) {
			chestPitch -= 5f;
		} else {
			chestPitch += 1f;
		}
		// Eases turnLean by 0.3 per frame toward zero, snapping to zero once within 0.3.
		if (turnLean != 0) {
			if (turnLean < 0) {
				if (turnLean < -0.3f) {
					turnLean += 0.3f;
				} else {
					turnLean = 0;
				}
			} else if (turnLean > 0) {
				if (turnLean > 0.3f) {
					turnLean -= 0.3f;
				} else {
					turnLean = 0;
				}
			}
		}
		// normalizedTime counts loops, so its fractional part is progress through the current
		// loop; during a transition it is forced to 0. Rounding thirty times that gives whole
		// steps, e.g. 1.34 → 0.34 → 10.2 → 10, the Idle01 stomp frame. One step can span several
		// rendered frames, which is why soundPlayed latches.
		animFrame = animClip.GetCurrentAnimatorStateInfo (0).normalizedTime % 1;
		if (animClip.GetAnimatorTransitionInfo (0).normalizedTime != 0) {
			animFrame = 0;
		}
		animFrame = Mathf.Round (animFrame * 30);

		// In-betweening State Checking
		if (animClip.GetNextAnimatorStateInfo (0).IsName("Idle01") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("Idle01")) {
			if (!soundPlayed && animFrame == 10) {
				// Pitch is a property of the whole AudioSource, set just before each shot. Volume
				// is the scale argument passed to PlayOneShot.
				animSound.pitch = UnityEngine.Random.Range (1.5f, 1.6f);
				animSound.PlayOneShot (StompClip, UnityEngine.Random.Range (0.4f, 0.6f));
				soundPlayed = true;
			} else if (animFrame != 10) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("BowXX") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("BowXX") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName("JumpJack") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("JumpJack") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName("RunRight") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunRight")) {
			if (!soundPlayed && animFrame == 15) {
				animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
				animSound.PlayOneShot (ScuffClip, UnityEngine.Random.Range (0.4f, 0.5f));
				soundPlayed = true;
			} else if (animFrame != 15) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouch") || 
		          	animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouch")) {
			if (!soundPlayed && animFrame == 1) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (HissClip, UnityEngine.Random.Range (0.4f, 0.5f));
				soundPlayed = true;
			} else if (animFrame != 1) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouch2Crawl") || 
		          	animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouch2Crawl")) {
			if (!soundPlayed && animFrame == 1) {
				animSound.pitch = UnityEngine.Random.Range (0.9f, 1.1f);
				animSound.PlayOneShot (ScuffClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 8) {
				animSound.pitch = UnityEngine.Random.Range (0.9f, 1.1f);
				animSound.PlayOneShot (RoarClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 1 && animFrame != 8) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("WavingXX") || 
		    	   animClip.GetCurrentAnimatorStateInfo (0).IsName ("WavingXX")) {
			if (!soundPlayed && animFrame == 1) {
				animSound.pitch = UnityEngine.Random.Range (0.9f, 1.1f);
				animSound.PlayOneShot (GrowlClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 1) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("LowIdleDone") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("LowIdleDone")) {
			// Footsteps at frames 6, 12 and 18, each heard once, because the latch resets on the
			// frames in between.
			if (!soundPlayed) {
				if (animFrame == 6 || animFrame == 12 || animFrame == 18) {
					animSound.pitch = UnityEngine.Random.Range (0.9f, 1.1f);
					animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 6 && animFrame != 12 && animFrame != 18) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("MediumIdleDone") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("MediumIdleDone")) {
			if (!soundPlayed && animFrame == 6) {
				animSound.pitch = UnityEngine.Random.Range (1.5f, 2f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.1f, 0.2f));
				// Both clips start together at the same pitch, since pitch belongs to the source.
				animSound.PlayOneShot (StompClip, UnityEngine.Random.Range (0.1f, 0.3f));
				soundPlayed = true;
			} else if (animFrame != 6) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SittingIdle01") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingIdle01") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("SittingIdle02") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingIdle02")) {
			if (!soundPlayed && animFrame == 2) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (HissClip, UnityEngine.Random.Range (0.4f, 0.5f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 12) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 2 && animFrame != 12) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SittingTexting") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingTexting")) {
			if (!soundPlayed && animFrame == 2) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (RoarClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 15) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 2 && animFrame != 15) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SittingToStand") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingToStand")) {
			if (!soundPlayed && animFrame == 5) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (SnortClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 15) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 5 && animFrame != 15) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("StandToSitting") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandToSitting")) {
			if (!soundPlayed && animFrame == 15) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 15) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("VSWeaponAttack01") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("VSWeaponAttack01")) {
			if (!soundPlayed && animFrame == 2) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (GrowlClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 2) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("HeadTurnRight") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("HeadTurnRight")) {
			if (!soundPlayed && animFrame == 3) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (ScuffClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 5) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (StepClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 3 && animFrame != 5) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponUnEquip") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponUnEquip") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponEquip") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponEquip")) {
			// Frame 2 sounds only for the Equip state; frames 10 and 25 thud in both states.
			if (!soundPlayed && animFrame == 2) {
				if (animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponEquip") ||
				    animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponEquip")) {
					animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
					animSound.PlayOneShot (ScuffClip, UnityEngine.Random.Range (0.75f, 1f));
					soundPlayed = true;
				}
			}
			if (!soundPlayed) {
				if (animFrame == 10 || animFrame == 25) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 2 && animFrame != 10 && animFrame != 25) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponHigh") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponHigh") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponLow") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponLow") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponMedium") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponMedium")) {
			if (!soundPlayed) {
				if (animFrame == 15 || animFrame == 25) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 15 && animFrame != 25) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponLaunch") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponLaunch")) {
			if (!soundPlayed) {
				if (animFrame == 12 || animFrame == 26) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 12 && animFrame != 26) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("StandingVSWeaponSheathed") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponSheathed")) {
			if (!soundPlayed) {
				if (animFrame == 5 || animFrame == 20) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 2 && animFrame != 5 && animFrame != 20) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("RunBackwards") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunBackwards") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("RunForwards") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunForwards")) {
			if (!soundPlayed) {
				if (animFrame == 12 || animFrame == 26) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 12 && animFrame != 26) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakToIdleSlow") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakToIdleSlow") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouchCrawl") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchCrawl")) {
			if (!soundPlayed && animFrame == 4) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (RoarClip, UnityEngine.Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (animFrame != 4) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouchToIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchToIdle")) {
			if (!soundPlayed && animFrame == 4) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (HissClip, UnityEngine.Random.Range (0.5f, 0.5f));
				soundPlayed = true;
			} else if (!soundPlayed && animFrame == 16) {
				animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
				animSound.PlayOneShot (BreathClip, UnityEngine.Random.Range (0.5f, 0.5f));
				soundPlayed = true;
			} else if (animFrame != 4 && animFrame != 16) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouchCrawlIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchCrawlIdle") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("SneakProneIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneIdle")) {
			if (!soundPlayed && animFrame == 2) {
				if (animClip.GetNextAnimatorStateInfo (0).IsName ("SneakProneIdle") ||
				    animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneIdle")) {
					animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
					animSound.PlayOneShot (BreathClip, UnityEngine.Random.Range (0.75f, 1f));
					soundPlayed = true;
				}
			}
			if (!soundPlayed) {
				if (animFrame == 10 || animFrame == 25) {
					animSound.pitch = UnityEngine.Random.Range (1.1f, 1.25f);
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (animFrame != 2 && animFrame != 10 && animFrame != 25) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakProneToIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneToIdle") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("StandingLiftBodyIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingLiftBodyIdle")) {
			if (!soundPlayed && animFrame == 4) {
				animSound.pitch = UnityEngine.Random.Range (1.5f, 2.0f);
				animSound.PlayOneShot (HissClip, UnityEngine.Random.Range (0.5f, 0.75f));
				soundPlayed = true;
			} else if (animFrame != 4) {
				soundPlayed = false;
			}
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName("RunXX") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunXX") ||
		           animClip.GetNextAnimatorStateInfo (0).IsName("RunLeft") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunLeft")) {
			if (!soundPlayed && animFrame == 4) {
				animSound.pitch = UnityEngine.Random.Range (0.75f, 1.0f);
				animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.4f, 0.6f));
				soundPlayed = true;
			} else if (animFrame != 4) {
				soundPlayed = false;
			}
		} else {
			// Default branch. The IdleDone breath at frame 4 and thud at frame 20 play only while
			// sequenceDone is false. The thud keeps whatever pitch the last sound left on the
			// source.
			if (!sequenceDone && 
			    (animClip.GetNextAnimatorStateInfo (0).IsName("IdleDone") || 
			     animClip.GetCurrentAnimatorStateInfo (0).IsName ("IdleDone"))) {
				if (!soundPlayed && animFrame == 4) {
					animSound.pitch = UnityEngine.Random.Range (0.75f, 1.0f);
					animSound.PlayOneShot (BreathClip, UnityEngine.Random.Range (0.5f, 1f));
					soundPlayed = true;
				}
				if (!soundPlayed && animFrame == 20) {
					animSound.PlayOneShot (ThudClip, UnityEngine.Random.Range (0.5f, 1f));
					soundPlayed = true;
				} else if (animFrame != 4 && animFrame != 20) {
					soundPlayed = false;
				}
				// Past frame 20 the sequence is marked done, so later loops of IdleDone stay
				// silent.
				if (animFrame > 20) {
					sequenceDone = true;
				}
			} else if (animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponUnSheathed") || 
			           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponUnSheathed")) {
				// Entering this state re-arms the IdleDone sequence.
				sequenceDone = false;
				if (!soundPlayed && animFrame == 1) {
					animSound.pitch = UnityEngine.Random.Range (1.0f, 1.25f);
					animSound.PlayOneShot (ScuffClip, UnityEngine.Random.Range (0.5f, 1f));
					soundPlayed = true;
				} else if (animFrame != 1) {
					soundPlayed = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Runs after the Animator has written this frame's pose, so the rotations below are offsets on
	/// top of it. On bones the Animator animates, they do not pile up across frames. Skipped
	/// entirely while the Animator is disabled.
	/// </summary>
	void LateUpdate() {
		if (animClip.enabled) {
			// The clamps store back into the fields, so Update and FixedUpdate next see clamped
			// values. Crawl and prone idles allow half the side and delta range.
			turnLean = Mathf.Clamp (turnLean, -7.5f, 7.5f);
			if (animClip.GetNextAnimatorStateInfo (0).IsName("SneakCrouchCrawlIdle") || 
			    animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchCrawlIdle") ||
			    animClip.GetNextAnimatorStateInfo (0).IsName("SneakProneIdle") || 
			    animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneIdle")) {
				sideBend = Mathf.Clamp (sideBend, -7.5f, 7.5f);
				forwardBend = Mathf.Clamp (forwardBend, 0, 9f);
				delta = Mathf.Clamp (delta, -20, 0);
			} else {
				sideBend = Mathf.Clamp (sideBend, -15.5f, 15.5f);
				forwardBend = Mathf.Clamp (forwardBend, 0, 9f);
				delta = Mathf.Clamp (delta, -40, 0);
			}
			chestPitch = Mathf.Clamp (chestPitch, -40, 0);

			//Lean and Lateral
			lateralLean = sideBend - turnLean;
			lateralLean += sideBend;
			lateralLean = Mathf.Clamp (lateralLean, -15.5f, 15.5f);

			// Rolls the body bones about local -Z; bones 07 and 08 take double and bodyBone10
			// half. Each *= appends a local rotation, and rotations do not commute, so reordering
			// these groups changes the resulting pose.
			bodyBone01.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone02.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone03.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone04.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone05.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone06.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone07.transform.localRotation *= Quaternion.AngleAxis (lateralLean * 2, new Vector3 (0, 0, -1)); 
			bodyBone08.transform.localRotation *= Quaternion.AngleAxis (lateralLean * 2, new Vector3 (0, 0, -1)); 
			bodyBone09.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 
			bodyBone10.transform.localRotation *= Quaternion.AngleAxis (lateralLean / 2, new Vector3 (0, 0, -1)); 
			bodyBone11.transform.localRotation *= Quaternion.AngleAxis (lateralLean, new Vector3 (0, 0, -1)); 

			// Turn bones roll by turnLean about local -Z.
			turnBone01.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone02.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone03.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone04.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone05.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone06.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone07.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone08.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone09.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone10.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone11.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			turnBone12.transform.localRotation *= Quaternion.AngleAxis (turnLean, new Vector3 (0, 0, -1)); 
			// The chin pitches about -X by chestPitch, which is 0 or negative after the clamp.
			pitchBone.transform.localRotation *= Quaternion.AngleAxis (chestPitch, new Vector3 (-1, 0, 0)); 

			// Forward bend about -X on every body bone; forwardBend is within 0..9 here.
			bodyBone01.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone02.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone03.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone04.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone05.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone06.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone07.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone08.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone09.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone10.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 
			bodyBone11.transform.localRotation *= Quaternion.AngleAxis (forwardBend, new Vector3 (-1, 0, 0)); 

			// delta, which is 0 or negative, bends the left hand and two sleeve bones one way and
			// the counter bones and bodyBone11 the other way. counterBone02 turns about -Y instead
			// of -X.
			bodyBone01.transform.localRotation *= Quaternion.AngleAxis (delta, new Vector3 (-1, 0, 0)); 
			counterBone01.transform.localRotation *= Quaternion.AngleAxis (-delta, new Vector3 (-1, 0, 0)); 
			counterBone02.transform.localRotation *= Quaternion.AngleAxis (-delta, new Vector3 (0, -1, 0)); 
			bodyBone07.transform.localRotation *= Quaternion.AngleAxis (delta, new Vector3 (-1, 0, 0)); 
			bodyBone08.transform.localRotation *= Quaternion.AngleAxis (delta, new Vector3 (-1, 0, 0)); 
			bodyBone11.transform.localRotation *= Quaternion.AngleAxis (-delta, new Vector3 (-1, 0, 0)); 
		}
	}
	
	/// <summary>
	/// Runs per physics step. Translate and rotation amounts are per step, not multiplied by
	/// Time.deltaTime, so speeds depend on the fixed timestep. For example, moveSpeed 0.2 at scale
	/// 1 with the default 0.02 s step moves 10 units per second. Only the first matching state
	/// branch runs, and unmatched states neither move the root nor reset moveSpeed.
	/// </summary>
	void FixedUpdate() {
		scale = transform.localScale.x;
		// Physics.gravity is global, so this rescales gravity for every rigidbody in the scene;
		// scale 0.5 gives -20 on Y.
		Physics.gravity = new Vector3(0,-scale*40.0f,0);
		if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponUnEquip") || 
		    animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponUnEquip") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponEquip") || 
		    animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponEquip") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponHigh") || 
		    animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponMedium") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponMedium") || 
		    animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponHigh") || 
		    animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponLow") || 
		    animClip.GetNextAnimatorStateInfo (0).IsName ("StandingVSWeaponLow")) {
			// A and D yaw the root 2 degrees per step about Y in opposite directions and add +0.5
			// or -0.5 to turnLean. The same pattern repeats in most branches below.
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
				turnLean += 0.5f;
			} else if (Input.GetKey (KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
				turnLean -= 0.5f;
			}

			// Speed drifts toward 0.2, rising at 0.25 per second and falling at 2 per second, so
			// it hovers near 0.2 rather than settling on it.
			if (moveSpeed < 0.2f) {
				moveSpeed = moveSpeed + Time.deltaTime * 0.25f;
			} else if (moveSpeed > 0.2f) {
				moveSpeed = moveSpeed - Time.deltaTime * 2f;
			}

			// Past 60% of StandingVSWeaponHigh, the speed is zeroed after the ramp, so the
			// Translate below does not move the root.
			if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponHigh")) {
				if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.6) {
					moveSpeed = 0f;
				}
			}
			// Translate defaults to local space, so this moves along the root's own Z axis.
			transform.Translate (0f, 0f, moveSpeed * scale);
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName ("SneakCrouchCrawlIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchCrawlIdle") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("SneakProneIdle") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneIdle") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingTexting") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("SittingTexting") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingToStand") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("SittingToStand") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("RunLeft") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunLeft")) {
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
				turnLean += 0.5f;
			} else if (Input.GetKey (KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
				turnLean -= 0.5f;
			}

			// Ramps at 5 per second with no decay, so speed can end one step above 0.75 and stays
			// there until another branch changes it. SittingTexting stops after 80%.
			if (moveSpeed < 0.75f) {
				moveSpeed = moveSpeed + Time.deltaTime * 5f;
			}
			if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("SittingTexting")) {
				if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.8) {
					moveSpeed = 0f; 
				}
			}
			transform.Translate (0f, 0f, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponSheathed") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakToIdleSlow")) {
			// The root stands still from 25% to 45% and after 70%. Otherwise it moves 0.1 per step
			// with steering, so normalizedTime 0.5 moves 0.1 × scale.
			if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.25f &&
			    animClip.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.45f) {
				moveSpeed = 0f;
			} else if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.7f) {
				moveSpeed = 0f; 
			} else {
				moveSpeed = 0.1f;
				if (Input.GetKey (KeyCode.A)) {
					transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
					turnLean += 0.5f;
				} else if (Input.GetKey (KeyCode.D)) {
					transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
					turnLean -= 0.5f;
				}
			}

			transform.Translate (0f, 0f, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingVSWeaponLaunch") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakCrouchCrawl")) {
			// The root moves back at -0.1 only from 20% to 50% and from 75% on; normalizedTime of
			// exactly 0.5 falls to the last else and also moves. Here A yaws about +Y and D about
			// -Y, while turnLean keeps the same signs as elsewhere.
			if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.2f) {
				moveSpeed = 0f; 
			} else if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.5f) {
				if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.75f) {
					moveSpeed = 0f;
				} else {
					moveSpeed = -0.1f;
					if (Input.GetKey (KeyCode.A)) {
						transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
						turnLean += 0.5f;
					} else if (Input.GetKey (KeyCode.D)) {
						transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
						turnLean -= 0.5f;
					}
				}
			} else {
				moveSpeed = -0.1f;
				if (Input.GetKey (KeyCode.A)) {
					transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
					turnLean += 0.5f;
				} else if (Input.GetKey (KeyCode.D)) {
					transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
					turnLean -= 0.5f;
				}
			}
			transform.Translate (0f, 0f, moveSpeed * scale);
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName ("RunBackwards") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunBackwards")) {
			// With Mouse1 held, the root yaws by sideBend degrees every step, so the bend also
			// steers. Speed eases toward 0.075 at 0.5 per second, and the move runs along local
			// +X.
			if (Input.GetKey (KeyCode.Mouse1)) {
				transform.localRotation *= Quaternion.AngleAxis (sideBend, new Vector3 (0, 1, 0));
			}
			if (moveSpeed < 0.075f) {
				moveSpeed = moveSpeed + Time.deltaTime * 0.5f; 
			} else if (moveSpeed > 0.075f) {
				moveSpeed = moveSpeed - Time.deltaTime * 0.5f; 
			}
			transform.Translate (moveSpeed * scale, 0f, 0f);
		} else if (animClip.GetNextAnimatorStateInfo (0).IsName ("RunForwards") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunForwards")) {
			if (Input.GetKey (KeyCode.Mouse1)) {
				transform.localRotation *= Quaternion.AngleAxis (sideBend, new Vector3 (0, 1, 0));
			}
			if (moveSpeed < 0.075f) {
				moveSpeed = moveSpeed + Time.deltaTime * 0.5f; 
			} else if (moveSpeed > 0.075f) {
				moveSpeed = moveSpeed - Time.deltaTime * 0.5f; 
			}
			// Same easing as the branch above, but moving along local -X.
			transform.Translate (-moveSpeed * scale, 0f, 0f);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("SneakProneToIdle") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("SneakProneToIdle")) { 
			// Keeps innerPeace false every step in this state. After halfway, liftHeight ramps at
			// 10 per second until it reaches at least 0.5, and the root rises by liftHeight ×
			// scale each step.
			animClip.SetBool ("innerPeace", false);
			if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.5 && liftHeight < 0.5f) {
				liftHeight = liftHeight + Time.deltaTime * 10f; 
			}
			transform.Translate (0f, liftHeight * scale, 0f);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandingLiftBodyIdle") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("StandingLiftBodyIdle")) {
			animClip.SetBool ("innerPeace", false);
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
				turnLean += 0.5f;
			} else if (Input.GetKey (KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
				turnLean -= 0.5f;
			}
			if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.5f && liftHeight < 0.5f) {
				liftHeight = liftHeight + Time.deltaTime * 10f; 
			}
			// Forward speed ramps at 10 per second toward 0.75 alongside the lift.
			if (moveSpeed < 0.75f) {
				moveSpeed = moveSpeed + Time.deltaTime * 10f; 
			}
			transform.Translate (0f, liftHeight * scale, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("WalkXX") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("WalkXX") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("StandToSitting") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("StandToSitting")) {
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
				turnLean += 0.5f;
			} else if (Input.GetKey (KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
				turnLean -= 0.5f;
			}
			// liftHeight falls at 2 per second while positive. moveSpeed decays only 0.01 per
			// second, so walking keeps nearly all the speed it came in with.
			if (liftHeight > 0f) {
				liftHeight = liftHeight - Time.deltaTime * 2f; 
			}
			if (moveSpeed > 0f) {
				moveSpeed = moveSpeed - Time.deltaTime * 0.01f; 
			}
			transform.Translate (0f, liftHeight * scale, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunXX") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("RunXX") || 
		           animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunLeft") || 
		           animClip.GetNextAnimatorStateInfo (0).IsName ("RunLeft")) {
			// Run states drop any lift at once.
			liftHeight = 0f;
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
				turnLean += 0.5f;
			} else if (Input.GetKey (KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
				turnLean -= 0.5f;
			}
			// Under C# precedence this reads as (moveSpeed below 0.75 and current state RunLeft)
			// or next state RunLeft. When neither holds, as in RunXX, the speed is zeroed.
			if (moveSpeed < 0.75f && animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunLeft") ||
			    animClip.GetNextAnimatorStateInfo (0).IsName ("RunLeft")) {
				moveSpeed = moveSpeed + Time.deltaTime * 10f; 
			} else {
				moveSpeed = 0f;
			}
			transform.Translate (0f, liftHeight * scale, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("VSWeaponAttack01")) { 
			// The root moves only between 40% and 90% of the attack, ramping at 5 per second
			// toward 0.75 with steering. Outside that window it stands still.
			if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.4) {
				if (animClip.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.9) {
					if (Input.GetKey (KeyCode.A)) {
						transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, -1, 0));
						turnLean += 0.5f;
					} else if (Input.GetKey (KeyCode.D)) {
						transform.localRotation *= Quaternion.AngleAxis (2, new Vector3 (0, 1, 0));
						turnLean -= 0.5f;
					}
					if (moveSpeed < 0.75f) {
						moveSpeed = moveSpeed + Time.deltaTime * 5f; 
					}
				} else {
					moveSpeed = 0f;
				}
			} else {
				moveSpeed = 0f;
			}
			transform.Translate (0f, 0f, moveSpeed * scale);
		} else if (animClip.GetCurrentAnimatorStateInfo (0).IsName ("BowXX") || 
				   animClip.GetCurrentAnimatorStateInfo (0).IsName ("RunRight")) {
			// Forces a stop in these states; translating by zero leaves the root in place.
			moveSpeed = 0f;
			transform.Translate (0f, 0f, moveSpeed * scale);
		}
	}
}
