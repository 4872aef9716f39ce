/*
 * Drives a rigged character in Unity from keyboard and mouse input. Update turns key presses into
 * Animator parameters, then plays one-shot clips when the current Animator state reaches chosen
 * frames. FixedUpdate moves and turns the root transform depending on which state is current or
 * next, and adds to the shared strafe value. LateUpdate clamps the values built up by Update and
 * FixedUpdate (strafe, jump, moveSpeed, jumpSpeed) and applies them as extra local rotations on
 * transforms cached in Awake. OnGUI cycles skin and cloth textures, steps the LODGroup through
 * forced levels and prints a controls list; every other callback needs Awake's lookups to have run
 * first.
 */
using UnityEngine;
using App.Strings;

public class steg_cs : MonoBehaviour
{
	/// <summary>
	/// Found by hierarchy path in Awake and rotated in LateUpdate on top of whatever pose they
	/// hold. Each path must match the rig, because Transform.Find returns null on a miss and
	/// LateUpdate dereferences every field without a check.
	/// </summary>
	Transform Ljack_uparm_R_002, upper_armLjack_uparm_L_002, shoulder_RJack_uparm_R_001;
	Transform Sjack_uparm_L_002, Bjacket_l_sleeve, RShoulder_001;
	Transform RShoulder_002, Jacket_r_sleeve_004, L_002, J, l__1, K_001;
	Transform r_upper_arm, r_upper_arm_4, shoulder_armor_L_002, l_upper_arm, l_upper_arm_003, shoulder_armor_R_002;

	/// <summary>
	/// Head pitch offset in degrees. Update subtracts 4 per frame while Mouse0 is held and adds 1
	/// otherwise, and LateUpdate clamps it to -20..0, so full tilt takes 5 frames and return takes
	/// 20.
	/// </summary>
	float jump;
	/// <summary>
	/// Side lean in degrees, shared by FixedUpdate (changes of ±0.1 to ±0.25 per step from A/D or
	/// mouse turning), Update (decay) and LateUpdate (clamped to ±8 and applied).
	/// </summary>
	float strafe;
	/// <summary>
	/// Set only in LateUpdate, as moveSpeed minus strafe clamped to ±30.
	/// </summary>
	float turn;
	/// <summary>
	/// Current loop position of the base-layer state as a whole frame number, 0 to 30; the sound
	/// branches compare it to exact values.
	/// </summary>
	float armturn;
	/// <summary>
	/// Mouse-Y total while the right button is held; clamped to -15..10 and used as a pitch in
	/// LateUpdate.
	/// </summary>
	float jumpSpeed;
	/// <summary>
	/// Mouse-X total while the right button is held; clamped to ±30, feeds turn and scales yaw in
	/// two FixedUpdate branches.
	/// </summary>
	float moveSpeed;
	/// <summary>
	/// Distance per physics step before scaling; each FixedUpdate branch nudges it toward its own
	/// target and it keeps its value between branches.
	/// </summary>
	float forwardSpeed;
	/// <summary>
	/// Copied from localScale.x each physics step so gravity and movement grow with the model's
	/// size.
	/// </summary>
	float scale;
	/// <summary>
	/// True while the current state is the one named by StringTable.ligg(); blocks mouse
	/// accumulation and the head tilt.
	/// </summary>
	bool drop;
	/// <summary>
	/// Latch so a clip fires once per matching frame, since several Update calls in a row can round
	/// to the same armturn.
	/// </summary>
	bool soundPlayed;
	/// <summary>
	/// Latch for the final fallback sound branch; set once armturn passes 25 there, cleared by the
	/// liho/lihp states.
	/// </summary>
	bool jump_test;

	/// <summary>
	/// Cloth texture index, cycling 0..15, so ClothTextures needs at least 16 entries.
	/// </summary>
	int color3;
	/// <summary>
	/// Skin texture index, cycling 0..2, so SkinTextures needs at least 3 entries.
	/// </summary>
	int color4;
	/// <summary>
	/// Stage of the LOD button, 0..3, advanced by one per click and wrapping to 0.
	/// </summary>
	int mod_person_number;

	/// <summary>
	/// Last computed triangle-count label; keeps its old value on frames when none of the first
	/// three renderers is visible.
	/// </summary>
	string poly;

	Animator anim;
	AudioSource audio;
	LODGroup lodgroup;
	/// <summary>
	/// Every SkinnedMeshRenderer under this object; OnGUI uses entries 0, 1 and 2, so at least
	/// three must exist.
	/// </summary>
	SkinnedMeshRenderer[] skin;

	public Texture[] ClothTextures;
	public Texture[] SkinTextures;

	/// <summary>
	/// Played only through PlayOneShot, so clips overlap instead of cutting each other off.
	/// </summary>
	public AudioClip FootstepClip;
	public AudioClip LandClip;
	public AudioClip GruntClipA;
	public AudioClip GruntClipB;
	public AudioClip BreatheClipA;
	public AudioClip BreatheClipB;
	public AudioClip RollClip;
	public AudioClip SighClip;

	/// <summary>
	/// Caches references once; GetComponent expects an AudioSource, Animator and LODGroup on this
	/// same GameObject, and later callbacks use them without null checks.
	/// </summary>
	void Awake ()
	{
		// Assigns all place holders for the body polygons
		Ljack_uparm_R_002 = transform.Find ("body_joint/shoulder_R_joint/shoulder_R_armor_joint/Ljack_uparm_R_002");
		upper_armLjack_uparm_L_002 = transform.Find ("body_joint/shoulder_L_joint/shoulder_L_armor_joint/upper_armLjack_uparm_L_002");
		shoulder_RJack_uparm_R_001 = transform.Find ("body_joint/shoulder_R_joint/ls_r1/shoulder_RJack_uparm_R_001");
		Sjack_uparm_L_002 = transform.Find ("body_joint/shoulder_L_joint/ls_l2/Sjack_uparm_L_002");
		Bjacket_l_sleeve = transform.Find("body_joint/l_upper_arm_joint/edge/t8/Bjacket_l_sleeve");
		RShoulder_001 = transform.Find("body_joint/shoulder_R_joint/ls_r3/RShoulder_001");
		RShoulder_002 = transform.Find("body_joint/shoulder_R_joint/shoulder_R_armor_joint/RShoulder_002");
		Jacket_r_sleeve_004 = transform.Find("body_joint/r_upper_arm_joint/edge/t5/Jacket_r_sleeve_004");
		L_002 = transform.Find("body_joint/r_upper_arm_joint/edge/t6/L_002");
		J = transform.Find("body_joint/r_upper_arm_joint/edge/t7/J");
		l__1 = transform.Find("body_joint/r_upper_arm_joint/edge/t9/l__1");
		K_001 = transform.Find("body_joint/l_upper_arm_joint/edge/t4/K_001");
		r_upper_arm = transform.Find("body_joint/r_upper_arm_joint/edge/r_upper_arm");
		r_upper_arm_4 = transform.Find("body_joint/r_upper_arm_joint/r_upper_arm_4");
		shoulder_armor_L_002 = transform.Find("body_joint/shoulder_L_joint/shoulder_L_armor_joint/shoulder_armor_L_002");
		l_upper_arm = transform.Find("body_joint/l_upper_arm_joint/edge/l_upper_arm");
		l_upper_arm_003 = transform.Find("body_joint/l_upper_arm_joint/l_upper_arm_003");
		shoulder_armor_R_002 = transform.Find("body_joint/shoulder_R_joint/shoulder_R_armor_joint/shoulder_armor_R_002");

		audio = GetComponent<AudioSource>();

		anim = GetComponent<Animator> ();

		lodgroup = GetComponent<LODGroup> ();

		// Order follows the hierarchy traversal, and OnGUI relies on the first three entries.
		skin = GetComponentsInChildren<SkinnedMeshRenderer> ();
	}

	/// <summary>
	/// Immediate-mode GUI, which Unity may call several times per frame; GUI.Button returns true
	/// only on the event that completes the click.
	/// </summary>
	void OnGUI ()
	{
		// Main body colour change button.
		if (GUI.Button(new Rect(5,40,40,20),"Body")) 
		{
			// Wraps after 2: clicks give 1, 2, 0, 1…
			if (color4 != 2) {
				color4 = color4 + 1;
			} else {
				color4 = 0;
			}
			// Renderer.material gives this renderer its own material instance, so the shared
			// material asset is left unchanged.
			skin [0].material.mainTexture = SkinTextures [color4];
			skin [1].material.mainTexture = SkinTextures [color4];
			skin [2].material.mainTexture = SkinTextures [color4];
		}
		// Cloth colour change button.
		if (GUI.Button(new Rect(50,40,40,20),"Cloth")) 
		{
			// Wraps after 15, so sixteen textures are used in turn.
			if (color3 != 15) {
				color3 = color3 + 1;
			} else {
				color3 = 0;
			}
			// Slot 1 is the second material, so each of the three renderers must have at least two
			// materials.
			skin [0].materials [1].mainTexture = ClothTextures [color3];
			skin [1].materials [1].mainTexture = ClothTextures [color3];
			skin [2].materials [1].mainTexture = ClothTextures [color3];
		}

		// Display Polygon number
		if (skin [0].isVisible) {
			poly = (skin [0].sharedMesh.triangles.Length / 3) + " Poly";
		} else {
			if (skin [1].isVisible) {
				poly = (skin [1].sharedMesh.triangles.Length / 3) + " Poly";
			} else {
				if (skin [2].isVisible) {
					poly = (skin [2].sharedMesh.triangles.Length / 3) + " Poly";
				}
			}
		}

		// level of detail change button
		switch (mod_person_number) {
		case 0:
			if (GUI.Button (new Rect (5, 100, 190, 30), "High LOD " + poly)) {
				lodgroup.ForceLOD (0);
				mod_person_number = 1;
			}
			break;
		case 1:
			if (GUI.Button (new Rect (5, 100, 190, 30), "Medium LOD " + poly)) {
				lodgroup.ForceLOD (1);
				mod_person_number = 2;
			}
			break;
		case 2:
			if (GUI.Button (new Rect (5, 100, 190, 30), "Low LOD " + poly)) {
				lodgroup.ForceLOD (2);
				mod_person_number = 3;
			}
			break;
		case 3:
			if (GUI.Button (new Rect (5, 100, 190, 30), "LOD ALL " + poly)) {
				lodgroup.ForceLOD (-1);
				mod_person_number = 0;
			}
			break;
		}

		// Static help panel; it is redrawn every GUI event and has no input handling.
		GUI.Box (new Rect(0,170,200,380), "Ninja Model Walkthrough");
		GUI.Label (new Rect(5,200,Screen.width,Screen.height), "Jump 	- Space");
		GUI.Label (new Rect(5,220,Screen.width,Screen.height), "Run 	- W");
		GUI.Label (new Rect(5,240,Screen.width,Screen.height), "Walk - S");
		GUI.Label (new Rect(5,260,Screen.width,Screen.height), "Sneak - W + L Shift");
		GUI.Label (new Rect(5,280,Screen.width,Screen.height), "Strafe - A or D");
		GUI.Label (new Rect(5,300,Screen.width,Screen.height), "Jump Aground - Space + Directions");
		GUI.Label (new Rect(5,320,Screen.width,Screen.height), "Crouch - L Ctrl");
		GUI.Label (new Rect(5,340,Screen.width,Screen.height), "Dance - E");
		GUI.Label (new Rect(5,360,Screen.width,Screen.height), "Taunts	- 1 or 2");
		GUI.Label (new Rect(5,380,Screen.width,Screen.height), "Sword Stubbed - 3");
		GUI.Label (new Rect(5,400,Screen.width,Screen.height), "Stand Up - 4");
		GUI.Label (new Rect(5,420,Screen.width,Screen.height), "Ninja Hurt and Wake - 5");
		GUI.Label (new Rect(5,440,Screen.width,Screen.height), "Shuriken - 6");
		GUI.Label (new Rect(5,460,Screen.width,Screen.height), "Sword Sheath/ Draw - K");
	}


	void Update () {
		// Called once per frame. Recieves user input  to trigger animation events.
		// Forward Velocity
		if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W)) {
			anim.SetInteger("MoveForward", 2);
		} else {
			if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W)) {
				anim.SetInteger("MoveForward", 3);
			} else {
				if (Input.GetKey(KeyCode.W)) {
					anim.SetInteger("MoveForward", 1);
				} else {
					if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.S)) {
						anim.SetInteger("MoveForward", -2);
					} else {
						if (Input.GetKey(KeyCode.S)) {
							anim.SetInteger("MoveForward", -1);
						} else {
							if (Input.GetKey(KeyCode.A)) {
								anim.SetInteger("MoveForward", 10);
							} else {
								if (Input.GetKey(KeyCode.D)) {
									anim.SetInteger("MoveForward", -10);
								} else {
									if (Input.GetKey(KeyCode.Space)) {
										anim.SetInteger("MoveForward", 100);
									} else {
										if (Input.GetKey(KeyCode.LeftControl)) {
											anim.SetInteger("MoveForward", -100);
										} else {
											anim.SetInteger("MoveForward", 0);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		// Crouch boolean
		if (Input.GetKey(KeyCode.Mouse0)) {
			// Follows Mouse0 held, the same button that drives the head tilt below.
			anim.SetBool("Crouch", true);
		} else {
			anim.SetBool("Crouch", false);
		}

		// Dances
		if (Input.GetKey(KeyCode.E)) {
			anim.SetBool("Dancing", true);
		} else {
			anim.SetBool("Dancing", false);
		}

		// Taunts
		if (Input.GetKey(KeyCode.Alpha1)) {
			// The lowest held digit wins; with no digit held the parameter returns to 0 the same
			// frame.
			anim.SetInteger("Taunts", 1);
		} else if (Input.GetKey(KeyCode.Alpha2)) {
			anim.SetInteger("Taunts", 2);
		} else if (Input.GetKey(KeyCode.Alpha3)) {
			anim.SetInteger("Taunts", 3);
		} else if (Input.GetKey(KeyCode.Alpha4)) {
			anim.SetInteger("Taunts", 4);
		} else if (Input.GetKey(KeyCode.Alpha5)) {
			anim.SetInteger("Taunts", 5);
		} else if (Input.GetKey(KeyCode.Alpha6)) {
			anim.SetInteger("Taunts", 6);
		} else {
			anim.SetInteger("Taunts", 0);
		}

		// Mouse input
		if (Input.GetKey (KeyCode.Mouse1) && !drop) {
			// Raw mouse deltas are summed without Time.deltaTime, so the build-up depends on mouse
			// travel, not frame rate.
			moveSpeed += Input.GetAxis ("Mouse X") * 1f;
			jumpSpeed += Input.GetAxis ("Mouse Y") * 1f;
		} else if (moveSpeed != 0 || jumpSpeed != 0) {
			if(moveSpeed < 0){
				if (moveSpeed <-0.25f) {
					moveSpeed += 0.25f;
				} else {
					moveSpeed = 0;
				}
			}else if(moveSpeed > 0){
				if (moveSpeed > 0.25f) {
					moveSpeed -= 0.25f;
				} else {
					moveSpeed = 0;
				}
			}

			if (jumpSpeed < 0) {
				if (jumpSpeed < -0.5f) {
					jumpSpeed += 0.5f;
				} else {
					jumpSpeed = 0;
					// Cleared when jumpSpeed settles, but drop is recomputed from the Animator a
					// few lines below in the same frame.
					drop = false;
				}
			} else if (jumpSpeed > 0) {
				if (jumpSpeed > 0.5f) {
					jumpSpeed -= 0.5f;
				} else {
					jumpSpeed = 0;
					drop = false;
				}
			}
		}

		// tilts the head down while Mouse0 is held, except during the listed states
		if (Input.GetKey(KeyCode.Mouse0) && !drop &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lift ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lifu ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lifv ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lifw ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lifx ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lify ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lifz ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.liga ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligb ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligc ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligd ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lige ()) &&
			!anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligf ())) {
			// Can dip below -20 here, but LateUpdate clamps the field itself each frame, so it
			// never stays past -20.
			jump -= 4;
		} else {
			jump += 1;
		}
		// Evaluated after the mouse block, so a drop set here takes effect on next frame's mouse
		// and tilt checks.
		if (anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligg ())) {
			drop = true;
		} else {
			drop = false;
		}
		// slows movement speed on stationary
		if (anim.GetInteger ("MoveForward") != 1 && anim.GetInteger ("MoveForward") != 3) {
			if (strafe != 0) {
				if (strafe < 0) {
					if (strafe < -0.1f) {
						strafe += 0.1f;
					} else {
						strafe = 0;
					}
				} else if (strafe > 0) {
					if (strafe > 0.1f) {
						strafe -= 0.1f;
					} else {
						strafe = 0;
					}
				}
			}
		}
		// frame of the current animation cycle, 0 to 30
		armturn = anim.GetCurrentAnimatorStateInfo (0).normalizedTime % 1;
		// While a transition is blending, armturn is forced to 0, so branches keyed to frame 0 can
		// match during any transition.
		if (anim.GetAnimatorTransitionInfo (0).normalizedTime != 0) {
			armturn = 0f;
		}
		// Rounding can give 30 when the fraction is 0.984 or more, so 30 and 0 both occur at a
		// loop boundary.
		armturn = Mathf.Round(armturn * 30f);


		// Sound dispatch: the first group whose state matches takes the frame. Early groups also
		// test the next state, so their sounds start during a blend into them. Each clip fires
		// when armturn hits its frame with the latch clear, and the latch reopens only on a frame
		// outside that group's trigger list.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligh()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligh()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligi()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligi()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligj()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligj()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligk()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligk()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligb()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligb()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligl()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligl()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligm()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligm()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lign()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lign()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligo()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligo())) 

		{
			// The ligb state also belongs to this group, so it gets a grunt at frame 4 on top of
			// the shared footsteps at 8 and 22.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.ligb ()) || anim.GetNextAnimatorStateInfo(0).IsName (StringTable.ligb ())) {
				if (armturn == 4 && soundPlayed == false) {
					audio.pitch = Random.Range (1f, 1.25f);
					audio.PlayOneShot (GruntClipB, Random.Range (0.75f, 1f));
					soundPlayed = true;
				}
			}

			if (soundPlayed == false) {
				if (armturn == 8 || armturn == 22) {
					audio.pitch = Random.Range (0.80f, 1f);
					audio.PlayOneShot (FootstepClip, Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			// Frames 5–7 and 9–21 reopen the latch, so footsteps at 8 and 22 can fire in the same
			// cycle as the grunt at 4.
			if (armturn != 4 && armturn != 8 && armturn != 22) {
				soundPlayed = false;
			}
		} 

		else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligp()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligp()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligq()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligq()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligr()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligr()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligs()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligs()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligt()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligt()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligu()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligu())) {

			// One footstep per cycle, at frame 10.
			if (armturn == 10 && soundPlayed == false) {
				audio.pitch = Random.Range (0.75f, 1f);
				audio.PlayOneShot (FootstepClip, Random.Range (0.4f, 0.6f));
				soundPlayed = true;
			} else if (armturn != 10) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligv()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligv()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligc()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligc())) {

			// ligc breathes at frame 4 with BreatheClipA; otherwise the group's other state, ligv,
			// breathes at frame 3 with BreatheClipB.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligc()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.ligc())) {
				if (armturn == 4 && soundPlayed == false) {
					audio.pitch = Random.Range (0.8f, 1.25f);
					audio.PlayOneShot (BreatheClipA, Random.Range (0.75f, 1f));
					soundPlayed = true;
				}
			} else {
				if (armturn == 3 && soundPlayed == false) {
					audio.pitch = Random.Range (0.8f, 1f);
					audio.PlayOneShot (BreatheClipB, Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}


			if (soundPlayed == false) {
				if (armturn == 8 || armturn == 22) {
					audio.pitch = Random.Range (0.80f, 1f);
					audio.PlayOneShot (FootstepClip, Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			// Lists every trigger frame of this group so none of them clears the latch it just
			// set.
			if (armturn != 3 && armturn != 4 && armturn != 8 && armturn != 22) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lift()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lifu()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligw()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligx()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligy()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligz())) {

			// These states are matched on the current state only. ligy adds a roll at frame 20,
			// and all six share a landing sound at frame 15.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.ligy()) && armturn == 20 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (RollClip, Random.Range (0.4f, 0.6f));
				soundPlayed = true;
			}
			if (armturn == 15 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (LandClip, Random.Range (0.4f, 0.6f));
				soundPlayed = true;
			} else if (armturn != 15 && armturn != 20) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.liha ())) {

			// Three rolls per cycle, at frames 0, 10 and 20.
			if (soundPlayed == false) {
				if (armturn == 0f || armturn == 10f || armturn == 20f) {
					audio.pitch = Random.Range (1f, 1.25f);
					audio.PlayOneShot (RollClip, Random.Range (0.4f, 0.6f));
					soundPlayed = true;
				}
			}
			if (armturn != 0f && armturn != 10f && armturn != 20f) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lifv()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihb())) {

			// Single trigger at frame 5; any other frame reopens the latch.
			if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihc())) { 

			if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (BreatheClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lifw())) {
			if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (BreatheClipB, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihd()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihe()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihf())) {

			if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipB, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihg())) {
			if (armturn == 1 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 1) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihh())) {
			// Two triggers. Frame 4 lies between them and reopens the latch, so both fire; if a
			// slow frame jumps straight from 3 to 5, the latch is still set and the frame-5 clip
			// is skipped.
			if (armturn == 3 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (BreatheClipB, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 3 && armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihi()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihj())) {
			if (armturn == 4 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 4) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihk())) {
			// Same two-frame pattern as lihh with a different first clip, and the same dependence
			// on passing through frame 4.
			if (armturn == 3 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (GruntClipB, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn == 5 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (BreatheClipB, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 3 && armturn != 5) {
				soundPlayed = false;
			}
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lihl())) {
			// Frames 4 to 9 reopen the latch between the breath at 3 and the sigh at 10.
			if (armturn == 3 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (BreatheClipA, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn == 10 && soundPlayed == false) {
				audio.pitch = Random.Range (1f, 1.25f);
				audio.PlayOneShot (SighClip, Random.Range (0.75f, 1f));
				soundPlayed = true;
			} else if (armturn != 3 && armturn != 10) {
				soundPlayed = false;
			}
		} else {
			// Fallback. The lihm/lihn sounds play only while jump_test is false, and it turns true
			// once armturn passes 25 (26 to 30), so they play on one pass until a liho/lihp state
			// clears the latch.
			if (jump_test == false &&
				(anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihm ()) ||
				anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihn ()))) {
				if (armturn == 5 && soundPlayed == false) {
					audio.pitch = Random.Range (0.5f, 0.75f);
					audio.PlayOneShot (BreatheClipA, Random.Range (0.75f, 1f));
					soundPlayed = true;
				} else if (armturn == 25 && soundPlayed == false) {
					audio.pitch = Random.Range (0.5f, 0.75f);
					audio.PlayOneShot (SighClip, Random.Range (0.75f, 1f));
					soundPlayed = true;
				} else if (armturn != 5 && armturn != 25) {
					soundPlayed = false;
				}

				if (armturn > 25f) {
					jump_test = true;
				}

			} else if (anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.liho ()) ||
			          anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihp ())) {
				if (armturn == 5 && soundPlayed == false) {
					audio.pitch = Random.Range (0.75f, 1.25f);
					audio.PlayOneShot (GruntClipA, Random.Range (0.75f, 1f));
					soundPlayed = true;
				} else if (armturn != 5) {
					soundPlayed = false;
				}
				// Cleared on every frame spent in liho/lihp, re-arming the lihm/lihn sounds.
				jump_test = false;
			}
		}
	}


	/// <summary>
	/// Runs after the Animator has posed the rig for the frame. Each *= is relative to the local
	/// rotation the transform holds at this point, so for transforms the Animator rewrites every
	/// frame the offset is added to the animated pose.
	/// </summary>
	void LateUpdate ()
	{
		// clamps Rotations to defined values. Stops over-flexing
		strafe = Mathf.Clamp (strafe, -8f, 8f);
		// Keeps the head tilt between 0 and 20 degrees downward; the clamp writes back to the
		// field, which also bounds Update's next change.
		jump = Mathf.Clamp (jump, -20f, 0f);
		moveSpeed = Mathf.Clamp (moveSpeed, -30f, 30f);
		jumpSpeed = Mathf.Clamp (jumpSpeed, -15f, 10f);
		// Example: moveSpeed 30 and strafe -8 give 38, which is clamped to 30.
		turn = moveSpeed;
		turn -= strafe;

		turn = Mathf.Clamp(turn, -30f, 30f);
			/////// Forward Backward Body and Upper Body low ///////	
			r_upper_arm.transform.localRotation *= Quaternion.Euler(new Vector3(-jumpSpeed , 0 , -turn));
			r_upper_arm_4.transform.localRotation *= Quaternion.Euler(new Vector3(-jumpSpeed , 0 , -turn));
			shoulder_armor_L_002.transform.localRotation *= Quaternion.Euler(new Vector3(-jumpSpeed , 0 , -turn));
			l_upper_arm.transform.localRotation *= Quaternion.Euler(new Vector3(-jumpSpeed , 0 , -turn));
			l_upper_arm_003.transform.localRotation *= Quaternion.Euler(new Vector3(-jumpSpeed , 0 , -turn));
		
			/////// Left Right Only Body ///////	
			Ljack_uparm_R_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , strafe));
			shoulder_RJack_uparm_R_001.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0, strafe));
			upper_armLjack_uparm_L_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , strafe));
		
			/////// Left Right Only Upper Body ///////	
			Jacket_r_sleeve_004.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			L_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			J.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			l__1.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			K_001.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			RShoulder_001.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			RShoulder_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			shoulder_armor_R_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));
			Sjack_uparm_L_002.transform.localRotation *= Quaternion.Euler(new Vector3(0 , 0 , -strafe));

			/////// Up and Down Head ///////	
			Bjacket_l_sleeve.transform.localRotation *= Quaternion.Euler(new Vector3(jump, 0 , 0));
		
	}

	/// <summary>
	/// Physics.gravity is scene-wide, so every rigidbody feels -40×scale each step, -40 at scale 1.
	/// The branches below, each keyed on the current or next state, choose how the root moves.
	/// </summary>
	void FixedUpdate() {
		scale = transform.localScale.x;
		Physics.gravity = new Vector3 (0, -scale * 40, 0);
		// Forward group: A/D turn the body and add lean, then forwardSpeed is pulled into a band
		// and applied along local z.
		if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligp ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligp ()) ||
		    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligr ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligr ()) ||
		    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligj ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligj ()) ||
		    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligh ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligh ()) ||
		    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligb ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligb ()) ||
		    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lihq ()) ||
		    anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihq ())) {

			if (anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.ligp ()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.ligr ())) {
				
				if (Input.GetKey (KeyCode.A)) {
					// normalizedTime grows past 1 on each repeat of a looping state, so this is
					// true only for the first 80% of the first pass; after that, A/D still add
					// lean but stop turning.
					if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.8) {
						// 0.4 degrees per step about -Y, which is 20 degrees per second at a 0.02
						// s fixed step.
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, -1f, 0));
					}
					strafe += 0.2f;
				} else {
					if (Input.GetKey (KeyCode.D)) {
						if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.8) {
							transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, 1f, 0));
						}
						strafe -= 0.2f;
					}
				}
			} else {
				if (Input.GetKey (KeyCode.A)) {
					transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, -1f, 0));
					strafe += 0.2f;
				} else {
					if (Input.GetKey (KeyCode.D)) {
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, 1f, 0));
						strafe -= 0.2f;
					}
				}
			}

			// 0.06 Walk Speed
			if (forwardSpeed < 0.06f) {
				forwardSpeed += Time.deltaTime * .5f;
			} else if (forwardSpeed > 0.14f) {
				forwardSpeed -= Time.deltaTime * 2f;
			}

			// Extra braking while blending into lift or lifu.
			if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lift ()) ||
			    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lifu ())) {
				forwardSpeed -= Time.deltaTime * 0.6f;
			}

			// Translate defaults to local space, so this moves along the character's own forward
			// axis.
			transform.Translate (0, 0, forwardSpeed * scale);

		} else if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligq ()) ||
		           anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligq ()) ||
		           anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligs ()) ||
		           anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligs ()) ||
		           anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligk ()) ||
		           anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligk ()) ||
		           anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligi ()) ||
		           anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligi ()) ||
		           anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligu ()) ||
		           anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligu ())) {

			if (anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.ligq ()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.ligs ())) {

				if (Input.GetKey (KeyCode.A)) {
					if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.8) {
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, 1f, 0));
					}
					strafe += 0.25f;
				} else {
					if (Input.GetKey (KeyCode.D)) {
						if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.8) {
							transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, -1f, 0));
						}
						strafe -= 0.25f;
					}
				}
			} else {
				if (Input.GetKey (KeyCode.A)) {
					transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3 (0, 1f, 0));
					strafe += 0.25f;
				} else {
					if (Input.GetKey (KeyCode.D)) {
						// This path turns 0.2 degrees, half of the other three turn paths in this
						// group.
						transform.localRotation *= Quaternion.AngleAxis (0.2f, new Vector3 (0, -1f, 0));
						strafe -= 0.25f;
					}
				}
			}

			// Only lowered while above -0.06, so it settles at about -0.06; starting from 0.1 it
			// loses 0.01 per step at 0.02 s.
			if (forwardSpeed > -0.06f) {
				forwardSpeed -= Time.deltaTime * .5f;
			}

			if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lift ()) ||
			    anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lifu ())) {
				forwardSpeed += Time.deltaTime * 0.6f;
			}

			transform.Translate (0, 0, forwardSpeed * scale);
		} else if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligl ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligl ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligo ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligo ())) {

			if (Input.GetKey (KeyCode.Mouse1)) {
				transform.localRotation *= Quaternion.AngleAxis (moveSpeed / 32f, new Vector3 (0, 1f, 0));
				if (moveSpeed < 0) {
					strafe += 0.1f;
				} else {
					strafe -= 0.1f;
				}
			}

			// Only raised, never lowered here, so a larger value carried over from another branch
			// keeps its speed.
			if (forwardSpeed < 0.025f) {
				forwardSpeed += Time.deltaTime * .5f;
			}

			transform.Translate (-forwardSpeed * scale, 0, 0);
		} else if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligm ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligm ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lign ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lign ())) {

			if (Input.GetKey (KeyCode.Mouse1)) {
				transform.localRotation *= Quaternion.AngleAxis (moveSpeed / 32f, new Vector3 (0, 1f, 0));
				if (moveSpeed < 0) {
					strafe += 0.1f;
				} else {
					strafe -= 0.1f;
				}
			}

			if (forwardSpeed < 0.025f) {
				forwardSpeed += Time.deltaTime * .5f;
			}

			// The mirror of the previous branch: same turning and speed rule, but it moves along
			// local +x.
			transform.Translate (forwardSpeed * scale, 0, 0);

		} else if (anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligv ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligv ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lihr ()) || 
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihr ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligc ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.ligc ())) {

			// Faster turning: 1 degree per step, and 0.25 lean per step.
			if (Input.GetKey (KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis (1f, new Vector3 (0, -1f, 0));
				strafe += 0.25f;
			} else {
				if (Input.GetKey (KeyCode.D)) {
					transform.localRotation *= Quaternion.AngleAxis (1f, new Vector3 (0, 1f, 0));
					strafe -= 0.25f;
				}
			}


			// Climbs 1.5 per second to about 0.4; from 0.06 at 0.02 s steps that takes about 12
			// steps.
			if (forwardSpeed < 0.4f) {
				forwardSpeed += Time.deltaTime * 1.5f;
			}

			transform.Translate (0, 0, forwardSpeed * scale);
		} else if (anim.GetCurrentAnimatorStateInfo(0).IsName (StringTable.lihi ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lihi ()) ||
			anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lihk ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lihk ())) {
			// For the first 80% of the first pass, it speeds up by 0.3 per second and yaws 4
			// degrees per step about -Y; after that speed is zeroed.
			if (anim.GetCurrentAnimatorStateInfo (0).normalizedTime < 0.8) {
				forwardSpeed += Time.deltaTime * 0.3f;
				transform.localRotation *= Quaternion.AngleAxis (4f, new Vector3 (0, -1f, 0));
			} else {
				forwardSpeed = 0;
			}
			transform.Translate (0, 0, forwardSpeed * scale);
		} else if (anim.GetCurrentAnimatorStateInfo (0).IsName (StringTable.lift ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.lifu ()) ||
			anim.GetNextAnimatorStateInfo (0).IsName (StringTable.ligz ())) {
			// These states stop forward motion. When no branch matches, forwardSpeed keeps its old
			// value without being applied, so the next matching branch starts from that leftover
			// value.
			forwardSpeed = 0;
			transform.Translate (0, 0, forwardSpeed * scale);
		}
	}
}
