/*
 * Drives a skinned character in a demo scene from keyboard and mouse input. Awake caches bones and
 * components by hierarchy path. OnGUI cycles skin and detail textures, steps through forced LOD
 * levels and prints the control list. Update turns input into Animator parameters, tracks drag and
 * tilt values, and plays clips on chosen frames of the current Animator state. FixedUpdate moves
 * and turns the transform by Animator state and adds to the shared lean value `speed`. LateUpdate
 * clamps these shared values and layers extra rotations onto the animated bones, so it depends on
 * values that Update and FixedUpdate produced earlier in the frame.
 */
using UnityEngine;

public class anky_cs : MonoBehaviour
{
	/// <summary>
	/// Indexed by `skintone`, which cycles 0 to 2, so at least three textures are needed.
	/// </summary>
	public Texture[] SkinTextures;
	/// <summary>
	/// Indexed by `handtone`, which cycles 0 to 15, so at least sixteen textures are needed.
	/// </summary>
	public Texture[] DetailTextures;
	/// <summary>
	/// `turn` and `strafe` accumulate right-drag mouse motion, `tilt` drives the teeth bone, and
	/// `speed` is a sideways lean built up by steering in FixedUpdate. LateUpdate clamps all four
	/// before using them.
	/// </summary>
	float strafe = 0, turn = 0, tilt = 0, speed = 0;
	/// <summary>
	/// `turn2` is `turn` minus `speed`; `smidge3` is the distance moved per fixed step; `smh` is
	/// the current clip position rounded to 0..30; `updown` holds the x scale of the object.
	/// </summary>
	float turn2, smidge3, smh, updown;
	Transform jawBone, teeth;
	Transform hips, spine, chest, neck, hair1, hair2, cablehair;
	Transform leftUpperArm, rightUpperArm, leftCalf, rightCalf, rCalfStrap;
	Transform Tail;
	/// <summary>
	/// `forwardWalk` is a latch shared by every sound branch so a clip plays once per key frame.
	/// `Air` mirrors the Falling state. `stumbled` blocks stumble and jump sounds until a Fall or
	/// Falling state clears it.
	/// </summary>
	bool forwardWalk, Air, stumbled;
	/// <summary>
	/// `lodMode` runs 0 to 3 and picks which forced-LOD button OnGUI shows.
	/// </summary>
	int skintone, handtone, lodMode;
	/// <summary>
	/// Triangle-count text for the LOD button. It stays null until some renderer is visible, and
	/// string concatenation turns null into an empty string.
	/// </summary>
	string grabber;
	
	Animator AnkyAnimator;
	AudioSource aSource;
	LODGroup myLODGroup;
	/// <summary>
	/// OnGUI indexes entries 0, 1 and 2, so the hierarchy needs at least three
	/// SkinnedMeshRenderers.
	/// </summary>
	SkinnedMeshRenderer[] Renderers;
	
	public AudioClip StepClip;
	public AudioClip RustleClip;
	public AudioClip GrowlClip;
	public AudioClip SnortClip;
	public AudioClip BarkClip;
	public AudioClip HowlClip;
	public AudioClip WhineClip;
	public AudioClip SniffClip;
	public AudioClip PantClip;
	
	void Awake()
	{
		// Sets gravity for the whole physics scene, not just this object.
		Physics.gravity = new Vector3(0f, -10f, 0f);
		
		// Transform.Find returns null for a path that doesn't match. LateUpdate uses every cached
		// bone without a check, so each path must exist in the model hierarchy.
		jawBone = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/Head/Jaw_JNT");
		teeth = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/Head/Teeth_JNT");
		hips = transform.Find("root/pelvis");
		spine = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT");
		chest = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/chest_Ctr");
		neck = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck");
		hair1 = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/Head/ponytail1");
		hair2 = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/Head/ponytail1/ponytail2");
		cablehair = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/Head/top_bun/cable_hair");
		leftUpperArm = transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/l_Clavicle/l_ArmUpper");
		rightUpperArm =transform.Find("root/pelvis/spineA_JNT/spineB_JNT/spineC_JNT/spineD_JNT/Neck/r_Clavicle/r_ArmUpper");
		leftCalf = transform.Find("root/pelvis/l_LegUpper/l_LegLower");
		rightCalf = transform.Find("root/pelvis/r_LegUpper/r_LegLower");
		rCalfStrap = transform.Find("root/pelvis/r_LegUpper/r_LegLower/Calf_strap_pelt");
		Tail = transform.Find("root/pelvis/Tail1/Tail2");
		aSource= GetComponent<AudioSource>();
		AnkyAnimator = GetComponent<Animator>();
		myLODGroup = GetComponent<LODGroup>();
		Renderers = GetComponentsInChildren<SkinnedMeshRenderer>();
	}
	

	
	void OnGUI ()
	{
		// Each click moves `skintone` through 0, 1, 2, then back to 0.
		if (GUI.Button (new Rect (5, 40, 40, 20), "Skins"))
		{
			if (skintone != 2)
			{
				skintone += 1;
			}
			else
			{
				skintone = 0;		
			}
			// Reading `.material` gives each renderer its own material instance, so the new
			// texture changes only these three renderers.
			Renderers[0].material.mainTexture = SkinTextures[skintone];
			Renderers[1].material.mainTexture = SkinTextures[skintone];
			Renderers[2].material.mainTexture = SkinTextures[skintone];
		}
		// Same cycle as the skin button over sixteen values, from 15 back to 0.
		if (GUI.Button (new Rect (50, 40, 40, 20), "Hands"))
		{
			if (handtone != 15)
			{
				handtone += 1;
			}
			else
			{
				handtone = 0;		
			}
			// Writes to the second material slot, so each of the three renderers needs at least
			// two materials.
			Renderers[0].materials[1].mainTexture = DetailTextures[handtone];
			Renderers[1].materials[1].mainTexture = DetailTextures[handtone];
			Renderers[2].materials[1].mainTexture = DetailTextures[handtone];
		}
		// Reports the triangle count of the first visible renderer in order 0, 1, 2, as index
		// count divided by 3. If none is visible, the previous text remains.
		if (Renderers[0].isVisible)
		{
			grabber = (Renderers[0].sharedMesh.triangles.Length / 3).ToString ()+" tris";
		}
		else if (Renderers[1].isVisible)
		{
			grabber = (Renderers[1].sharedMesh.triangles.Length / 3).ToString ()+" tris";
		}
		else if (Renderers[2].isVisible)
		{
			grabber = (Renderers[2].sharedMesh.triangles.Length / 3).ToString ()+" tris";
		}
		// The label names the LOD level a click will force. A click forces it and moves to the
		// next mode. For example, in mode 0 the button reads LOD0, and clicking forces level 0 and
		// sets mode 1. Mode 3 passes -1, which returns the group to automatic LOD selection.
		switch (lodMode)
		{
		case 0:
			if (GUI.Button (new Rect (5, 100, 190, 30), "LOD Forced: LOD0 "+grabber))
			{
				myLODGroup.ForceLOD (0);
				lodMode = 1;
			}
		break;
		case 1:
			if (GUI.Button (new Rect (5, 100, 190, 30), "LOD Forced: LOD1 "+grabber))
			{
				myLODGroup.ForceLOD (1);
				lodMode = 2;
			}
		break;
		case 2:
			if (GUI.Button (new Rect (5, 100, 190, 30), "LOD Forced: LOD2 "+grabber))
			{
				myLODGroup.ForceLOD (2);
				lodMode = 3;
			}
		break;
		case 3:
			if (GUI.Button (new Rect (5, 100, 190, 30), "LOD Forced: None "+grabber))
			{
				myLODGroup.ForceLOD (-1);
				lodMode = 0;
			}
		break;
		}
		// A fixed help panel. Its labels take no part in the input handling.
		GUI.Box (new Rect (0, 170, 200, 380), "Description");
		GUI.Label(new Rect (5, 200, Screen.width, Screen.height), "[WASD] - To move around");
		GUI.Label(new Rect (5, 220, Screen.width, Screen.height), "[SHIFT] - To sprint");
		GUI.Label(new Rect (5, 240, Screen.width, Screen.height), "[Space] - To jump");
		GUI.Label(new Rect (5, 260, Screen.width, Screen.height), "[ALT] - To use first person");
		GUI.Label(new Rect (5, 280, Screen.width, Screen.height), "[1-6] - To emote various cheers");
		GUI.Label(new Rect (5, 300, Screen.width, Screen.height), "[Arrow Keys] - Camera rotating on Y/Z axis");
		GUI.Label(new Rect (5, 320, Screen.width, Screen.height), "[E] - Sniff Self");
		GUI.Label(new Rect (5, 340, Screen.width, Screen.height), "[Left Arrow] - Doubletake to left");
		GUI.Label(new Rect (5, 360, Screen.width, Screen.height), "[Down Arrow] - Cross arms looking down");
		GUI.Label(new Rect (5, 380, Screen.width, Screen.height), "[Right Arrow] - Doubletake to right");
		GUI.Label(new Rect (5, 400, Screen.width, Screen.height), "[Up Arrow] - Look up a bit");
		GUI.Label(new Rect (5, 420, Screen.width, Screen.height), "[DEL] - Mixamo Stumble");
		GUI.Label(new Rect (5, 440, Screen.width, Screen.height), "[PageDown] - Nod beyond reason");
		GUI.Label(new Rect (5, 460, Screen.width, Screen.height), "[Insert] - Pirouette");
	}
	
	
	void Update ()
	{
		// Only the first matching branch sets Speed, so key order sets priority. Holding W and A
		// gives 1, not 10, because W is tested first. Space with W gives 2, not 100. The Animator
		// controller decides what each value triggers.
		if (Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.W))
		{
			AnkyAnimator.SetInteger ("Speed", 2);
		}
		else if (Input.GetKey (KeyCode.LeftShift) && Input.GetKey (KeyCode.W))
		{
			AnkyAnimator.SetInteger ("Speed", 3);
		}
		else if (Input.GetKey (KeyCode.W))
		{
			AnkyAnimator.SetInteger ("Speed", 1);
		}
		else if (Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.S))
		{
			AnkyAnimator.SetInteger ("Speed", -2);
		}
		else if (Input.GetKey (KeyCode.S))
		{
			AnkyAnimator.SetInteger ("Speed", -1);
		}
		else if (Input.GetKey (KeyCode.A))
		{
			AnkyAnimator.SetInteger ("Speed", 10);
		}
		else if (Input.GetKey (KeyCode.D))
		{
			AnkyAnimator.SetInteger ("Speed", -10);
		}
		else if (Input.GetKey (KeyCode.Space))
		{
			AnkyAnimator.SetInteger ("Speed", 100);
		}
		else if (Input.GetKey (KeyCode.LeftControl))
		{
			AnkyAnimator.SetInteger ("Speed", -100);
		}
		else
		{
			AnkyAnimator.SetInteger ("Speed", 0);
		}
		
		// Sprint follows the left mouse button on every frame.
		if (Input.GetKey (KeyCode.Mouse0))
		{
			AnkyAnimator.SetBool ("Sprint", true);
		}
		else
		{
			AnkyAnimator.SetBool ("Sprint", false);
		}
		
		if (Input.GetKey (KeyCode.E))
		{
			AnkyAnimator.SetBool ("Sniff", true);
		}
		else
		{
			AnkyAnimator.SetBool ("Sniff", false);
		}
		
		//Cheer
		if (Input.GetKey (KeyCode.Alpha1))
		{
			AnkyAnimator.SetInteger ("Cheer", 1);
		}
		else if (Input.GetKey (KeyCode.Alpha2))
		{
			AnkyAnimator.SetInteger ("Cheer", 2);
		}
		else if (Input.GetKey (KeyCode.Alpha3))
		{
			AnkyAnimator.SetInteger ("Cheer", 3);
		}
		else if (Input.GetKey (KeyCode.Alpha4))
		{
			AnkyAnimator.SetInteger ("Cheer", 4);
		}
		else if (Input.GetKey (KeyCode.Alpha5))
		{
			AnkyAnimator.SetInteger ("Cheer", 5);
		}
		else if (Input.GetKey (KeyCode.Alpha6))
		{
			AnkyAnimator.SetInteger ("Cheer", 6);
		}
		else
		{
			AnkyAnimator.SetInteger ("Cheer", 0);
		}
		
		// `Air` is still the previous frame's value here, because it is reassigned further down.
		// While the right button is held, mouse motion adds up without limit until LateUpdate
		// clamps it.
		if (Input.GetKey (KeyCode.Mouse1) && !Air)
		{
			turn += Input.GetAxis ("Mouse X") * 1f;
			strafe += Input.GetAxis ("Mouse Y") * 1f;
		}
		else if (turn != 0 || strafe != 0)
		{
			// After release, `turn` moves 0.25 toward zero each frame and snaps to zero inside
			// that step. For example, 0.6 becomes 0.35, then 0.1, then 0.
			if (turn < 0)
			{
				if (turn < -0.25f)
				{
					turn += 0.25f;
				}
				else
				{
					turn = 0;
				}
			}
			else if (turn > 0)
			{
				if (turn > 0.25f)
				{
					turn -= 0.25f;
				}
				else
				{
					turn = 0;
				}
			}
			
			// `strafe` decays the same way with a step of 0.5.
			if (strafe < 0)
			{
				if (strafe < -0.5f)
				{
					strafe += 0.5f;
				}
				else
				{
					strafe = 0;
					Air = false;
				}
			}
			else if (strafe > 0)
			{
				if (strafe > 0.5f)
				{
					strafe -= 0.5f;
				}
				else
				{
					strafe = 0;
					Air = false;
				}
			}
		}
		
		// Holding the left button on the ground, outside the listed states, lowers `tilt` by 4 per
		// frame; otherwise it rises by 1. With the clamp to -20..0 in LateUpdate, reaching -20
		// takes five frames and coming back to 0 takes twenty.
		if (Input.GetKey (KeyCode.Mouse0) && Air == false &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Sit") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer01") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer03") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightLeft") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightRight") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Forward") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("ForwardLeft") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightLeft") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftForwards") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("BackLeft") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("BackRight") &&
			!AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Air"))
		{
			tilt -= 4;
		}
		else
		{
			tilt++;
		}
		//Finished movement inputs
		
		if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Falling"))
		{
			Air = true;
		}
		else
		{
			Air = false;
		}
		
		// Unless Speed is 1 or 3 (walking or sprinting forward), speed eases back toward zero on
		// every frame.
		if (AnkyAnimator.GetInteger ("Speed")!=1 && AnkyAnimator.GetInteger ("Speed")!=3)
		{
			// Steps of 0.1 per frame. For example, 0.25 becomes 0.15, then 0.05, then 0.
			if (speed != 0)
			{
				if (speed <0)
				{
					if (speed < -0.1f)
					{
						speed+=0.1f;
					}
					else
					{
						speed = 0;
					}
				}
				else if (speed >0)
				{
					if (speed > 0.1f)
					{
						speed-=0.1f;
					}
					else
					{
						speed = 0;
					}
				}
			}
		}
		
		// Keeps only the fraction of the current loop. A time of 2.34 becomes 0.34.
		smh = (AnkyAnimator.GetCurrentAnimatorStateInfo (0).normalizedTime % 1);
		
		// While a transition is in progress, the position counts as frame 0. Sounds keyed to other
		// frames are silent during blends.
		if (AnkyAnimator.GetAnimatorTransitionInfo (0).normalizedTime!=0)
			{
				smh = 0;
			}
			// Scales to 0..30. For example, 0.34 becomes 10.2 and rounds to 10. Mathf.Round sends
			// .5 to the even neighbour.
			smh = Mathf.Round(smh*30);
		
					//Walking sounds
			if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftLeft") ||
				AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftRight") ||
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRight") ||
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightRight") ||
				AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeftRight") ||
				AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRightRight") ||
				AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightForwards") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightForwards") ||
				AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftBack") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftBack"))
			{
				// Two footsteps per loop, at frames 10 and 25.
				if (smh == 10 || smh == 25)
				{
					if (!forwardWalk)
					{
						aSource.pitch = Random.Range (0.8f, 1f);
						aSource.PlayOneShot (StepClip, Random.Range (0.4f, 0.6f));
						forwardWalk = true;
					}
				}
				else if (smh != 10 && smh != 25)
				{
					forwardWalk = false;
				}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightLeft"))
			{
				// One snort per loop at frame 4, pitched higher than the footsteps.
				if (smh == 4 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (SnortClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 4)
				{
					forwardWalk = false;
				}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeft") ||
			
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Back") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Back") ||
			
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Forward") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Forward") ||
			
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRightLeft") ||
			
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightBack") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightBack") ||
			
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("BackRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("BackRight"))
			{
				// One footstep per loop, at frame 10.
				if (smh == 10 && !forwardWalk)
				{
					aSource.pitch = Random.Range (0.75f, 1f);
					aSource.PlayOneShot (StepClip, Random.Range (0.4f, 0.6f));
					forwardWalk = true;
				}
				else if (smh!=10)
				{
					forwardWalk = false;
				}
			}
			//SwingWalkForward
		else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkForward"))
			{
				// Frame 3 plays a whine, and frames 8 and 22 play footsteps.
				if (smh == 3 && !forwardWalk)
				{
					aSource.pitch = Random.Range (0.8f, 1f);
					aSource.PlayOneShot (WhineClip, Random.Range (0.4f, 0.6f));
					forwardWalk = true;
				}
				
				if (!forwardWalk)
				{
					if (smh == 8 || smh == 22)
					{
						aSource.pitch = Random.Range (0.8f, 1f);
						aSource.PlayOneShot (StepClip, Random.Range (0.4f, 0.6f));
						forwardWalk = true;
					}
				}
					// The latch reopens only on frames that are none of the three key frames.
					if (smh != 3 && smh != 8 && smh != 22)
					{
						forwardWalk = false;
					}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftForwards"))
			{
			// One growl per loop at frame 4.
			if (smh == 4 && !forwardWalk)
				{
					aSource.pitch = Random.Range (0.8f, 1.25f);
					aSource.PlayOneShot (GrowlClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 4)
				{
					forwardWalk = false;
				}
			}
			//Idle Sounds
		else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle") || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Sit")) || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SitDown"))  || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("StandUp"))  || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Sniff")) || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftForwards")))
		{
				// Frame 20 plays a sniff only in the Sniff state. Frame 15 plays a rustle in every
				// state of this group. The reset skips both frames so neither repeats.
				if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Sniff") && smh == 20 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (SniffClip, Random.Range (0.1f, 0.4f));
					forwardWalk = true;
				}
				if (smh == 15 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (RustleClip, Random.Range (0.1f, 0.4f));
					forwardWalk = true;
				}
				else if (smh != 15 && smh != 20)
				{
					forwardWalk = false;
				}
		}
		//Point
		else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Point"))
			{
				// Frames 0, 10 and 20 play a sniff. Frame 0 also covers the blend time, because
				// `smh` is forced to 0 then.
				if (!forwardWalk)
				{
					if (smh == 0 || smh == 10 || smh == 20)
					{
						aSource.pitch = Random.Range (1f, 1.25f);
						aSource.PlayOneShot (SniffClip, Random.Range (0.4f, 0.6f));
						forwardWalk = true;
					}
				}
				if (smh != 0 && smh != 10 && smh != 20)
				{
					forwardWalk = false;
				}
			}
			//Cheer
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer01")
			|| AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Beckon"))
			{
				// The Cheer02, Cheer03 and Cheer04 branches below have this same one-shot pattern
				// at frame 5 and differ only in the clip.
				if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (BarkClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 5)
				{
					forwardWalk = false;
				}
			}
			//Cheer2
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer02"))
			{
				if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (GrowlClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 5)
				{
					forwardWalk = false;
				}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer03"))
			{
				if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (WhineClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 5)
				{
					forwardWalk = false;
				}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer04")  || AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Doubletake") || AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("DiscoDance"))
			{
				if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (SnortClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 5)
				{
					forwardWalk = false;
				}
			}
			//Cheer
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer05"))
			{
				// Keyed at frame 1, so the bark plays near the start of each loop.
				if (smh == 1 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (BarkClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 1)
				{
					forwardWalk = false;
				}
			}
			//Cheer
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer06"))
			{
				// Two clips per loop: a howl at frame 3 and a whine at frame 5.
				if (smh == 3 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (HowlClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (WhineClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 3 && smh != 5)
				{
					forwardWalk = false;
				}
			}
			//Cheer
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer07") || AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("ForwardRight"))
			{
				// One howl at frame 4, shared by this cheer and the ForwardRight movement state.
				if (smh == 4 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (HowlClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 4)
				{
					forwardWalk = false;
				}
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftLeft"))
			{
				// A snort at frame 3 and a whine at frame 5. This state also spins the body in
				// FixedUpdate.
				if (smh == 3 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (SnortClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh == 5 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (WhineClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 3 && smh != 5)
				{
					forwardWalk = false;
				}
			}
			//Cheer
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer08"))
			{
				// A growl at frame 3 and a pant at frame 10.
				if (smh == 3 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (GrowlClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else
				if (smh == 10 && !forwardWalk)
				{
					aSource.pitch = Random.Range (1f, 1.25f);
					aSource.PlayOneShot (PantClip, Random.Range (0.75f, 1f));
					forwardWalk = true;
				}
				else if (smh != 3 && smh != 10)
				{
					forwardWalk = false;
				}
			}
			//Stumble
			else
			{
			// Stumble and Jump play a low growl at frame 5 and a pant at frame 25. Once `smh`
			// passes 25, `stumbled` shuts this branch off, so these sounds play for one loop only.
			if (!stumbled && (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Stumble") || AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Jump")))
					{
						if (smh == 5 && !forwardWalk)
						{
							aSource.pitch = Random.Range (0.5f, 0.75f);
							aSource.PlayOneShot (GrowlClip, Random.Range (0.75f, 1f));
							forwardWalk = true;
						}
						else if (smh == 25 && !forwardWalk)
						{
							aSource.pitch = Random.Range (0.5f, 0.75f);
							aSource.PlayOneShot (PantClip, Random.Range (0.75f, 1f));
							forwardWalk = true;
						}
						else if (smh != 5 && smh != 25)
						{
							forwardWalk = false;
						}
					if (smh > 25)
					{
						stumbled = true;
					}
					}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Fall") || (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Falling")))
					{
						if (smh == 5 && !forwardWalk)
						{
							aSource.pitch = Random.Range (0.75f, 1.25f);
							aSource.PlayOneShot (BarkClip, Random.Range (0.75f, 1f));
							forwardWalk = true;
						}
						else if (smh != 5)
						{
							forwardWalk = false;
						}
						stumbled = false;
					}
			}
	}
	
	
	
	void LateUpdate ()
	{
		// The clamps cap the values built up in Update and FixedUpdate before they become bone
		// angles in degrees.
		speed = Mathf.Clamp (speed, -8, 8);
		tilt = Mathf.Clamp (tilt, -20, 0);
		
		turn = Mathf.Clamp (turn, -30, 30);
		strafe = Mathf.Clamp (strafe, -15, 10);
		// The torso twist subtracts the steering lean. For example, with `turn` at 10 and `speed`
		// at 8, `turn2` is 2. With `turn` at -30 and `speed` at 8, the result -38 clamps to -30.
		turn2 = turn;
		turn2 -= speed;
		turn2 = Mathf.Clamp (turn2, -30, 30);
		// Runs after the Animator has posed the bones, so these offsets sit on top of the
		// animation. Chest and neck are children of the spine bone, and the ponytail bones are
		// below the neck. Each therefore carries its own offset plus its parents' offsets.
		chest.localRotation *= Quaternion.Euler (new Vector3 (-strafe, 0, -turn2));
		spine.localRotation *= Quaternion.Euler (new Vector3 (-strafe, 0, -turn2));
		neck.localRotation *= Quaternion.Euler (new Vector3 (-strafe, 0, -turn2));
		hair1.localRotation *= Quaternion.Euler (new Vector3 (-strafe, 0, -turn2));
		hair2.localRotation *= Quaternion.Euler (new Vector3 (-strafe, 0, -turn2));
		
		// Every bone below is under the pelvis, so each also inherits this hip roll on top of its
		// own.
		hips.localRotation *= Quaternion.Euler (new Vector3 (0, 0, speed));
		cablehair.localRotation *= Quaternion.Euler (new Vector3 (0, 0, speed));
		jawBone.localRotation *= Quaternion.Euler (new Vector3 (0, 0, speed));
		
		// The limbs and tail roll the other way. The calf strap is a child of the right calf, so
		// it gets the calf's roll as well as its own.
		leftUpperArm.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		rightUpperArm.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		Tail.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		leftCalf.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		rightCalf.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		rCalfStrap.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -speed));
		
		// `tilt` is never positive after the clamp, so this rotation goes only one way from the
		// animated pose, by up to 20 degrees.
		teeth.localRotation *= Quaternion.Euler (new Vector3 (tilt, 0, 0));
	}
		
		void FixedUpdate ()
		{
			// Scales each movement step by the x scale, so a scaled-up character covers more
			// ground.
			updown = transform.localScale.x;	
			// Only the first matching state group acts on each fixed step. Several groups test the
			// next state as well as the current one, so movement starts during the transition.
			if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeft") ||
		AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Forward") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Forward") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRight") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftLeft") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightLeft") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("ForwardLeft") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("ForwardLeft"))
			{
				// In WalkLeft and Forward, A or D turns 0.4 degrees per step only during the first
				// 80 percent of each loop. The lean in `speed` still changes on every step.
				if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeft") ||
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Forward"))
				{
					if (Input.GetKey (KeyCode.A))
					{
					if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
					{
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, -1, 0));
					}
					speed += 0.2f;
					}
					else if (Input.GetKey (KeyCode.D))
					{
						if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
						{
							transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, 1, 0));
						}
						speed -= 0.2f;
					}
				}
				else if (Input.GetKey (KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, -1, 0));
					speed += 0.2f;
				}
				else if (Input.GetKey (KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, 1, 0));
					speed -= 0.2f;
				}

				// The step rises toward 0.06 at 0.5 per second. A value above 0.14, such as 0.4
				// carried over from sprinting, falls at 2 per second. With 0.02-second steps, 0.4
				// loses 0.04 per step and settles at 0.12 after seven steps.
				if (smidge3 < 0.06f)
				{
					smidge3+= Time.deltaTime * 0.5f;
				}
				else if (smidge3 > 0.14f)
				{
					smidge3-= Time.deltaTime * 2f;
				}
				
				
					
				// Slows the step further while a transition into Idle or Sit is underway.
				if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Idle") || AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Sit"))
				{
					smidge3-= Time.deltaTime * 0.6f;
				}
				// Moves along the local forward axis on each fixed step. At 0.06 and fifty steps
				// per second this is 3 units per second at scale 1.
				transform.Translate(0,0,smidge3 * updown);
			}
			else if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Back") ||
		AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Back") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRightLeft") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightLeft") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightRight") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftRight") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("BackRight") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("BackRight"))
			{
				// Backing turns are mirrored from walking forward: A turns about +Y and adds 0.25
				// to `speed`. In the other states of this group, D turns 0.2 degrees per step
				// instead of 0.4.
				if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Back") ||
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightLeft"))
				{
				if (Input.GetKey (KeyCode.A))
				{
					if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
					{
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, 1, 0));
					}
					speed += 0.25f;
				}
				else if (Input.GetKey (KeyCode.D))
				{
					if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
					{
						transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, -1, 0));
					}
					speed -= 0.25f;
				}
				}
				else if (Input.GetKey (KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis (0.4f, new Vector3(0, 1, 0));
					speed += 0.25f;
				}
				else if (Input.GetKey (KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis (0.2f, new Vector3(0, -1, 0));
					speed -= 0.25f;
				}

				// The step falls toward -0.06 with no floor check. A positive value carried over
				// keeps moving the character forward until it passes zero.
				if (smidge3 > -0.06f)
				{
					smidge3-= Time.deltaTime * 0.5f;
				}
				if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Idle") || AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Sit"))
				{
					smidge3+= Time.deltaTime * 0.6f;
				}

				transform.Translate(0,0,smidge3 * updown);
			}
			
			//running left
			else if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeftRight") ||
		AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftBack") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkLeftBack"))
			{
				// With the right button held, the turn per step is `turn` divided by 32 degrees.
				// At the 30 clamp this is just under one degree. The lean grows against the sign
				// of `turn`.
				if (Input.GetKey (KeyCode.Mouse1))
				{
					transform.localRotation *= Quaternion.AngleAxis (turn / 32, new Vector3(0, 1, 0));
					if (turn < 0)
					{
						speed += 0.1f;
					}
					else
					{
						speed -= 0.1f;
					}
				}
				// Only raised, never lowered here, so a larger value carried from another state
				// keeps its size while sidestepping.
				if (smidge3 < 0.025f)
				{
					smidge3+= Time.deltaTime*0.5f;
				}
				// Moves along local negative X, to the character's left.
				transform.Translate(-smidge3 * updown, 0, 0);
			}
			//running right
			else if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRightRight") ||
		AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightRight") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkRightForwards") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkRightForwards"))
			{
				if (Input.GetKey (KeyCode.Mouse1))
				{
					transform.localRotation *= Quaternion.AngleAxis (turn / 32, new Vector3(0, 1, 0));
					if (turn < 0)
					{
						speed += 0.1f;
					}
					else
					{
						speed -= 0.1f;
					}
				}
				if (smidge3 < 0.025f)
				{
					smidge3+= Time.deltaTime*0.5f;
				}
				// Same as the left group, except the move goes along local positive X.
				transform.Translate(smidge3 * updown, 0, 0);
			}
		else if (AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkForward") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("SwingWalkForward") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkRightForwards") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkRightForwards") ||
			AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeftForwards") ||
	AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftForwards"))
			{
				// Sprint states turn 1 degree per step and build the step toward 0.4 at 1.5 per
				// second. With 0.02-second steps this adds 0.03 per step, so it takes about twelve
				// steps from 0.06.
				if (Input.GetKey (KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis (1, new Vector3(0, -1, 0));
					speed += 0.25f;
				}
				else if (Input.GetKey (KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis (1, new Vector3(0, 1, 0));
					speed -= 0.25f;
				}
				if (smidge3 < 0.4f)
				{
					smidge3+= Time.deltaTime*1.5f;
				}
				transform.Translate(0,0,smidge3 * updown);
			}
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Cheer07") ||
		AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Cheer07") ||
			AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("WalkLeftLeft") ||
	AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("WalkLeftLeft"))
			{
				// These states spin the body 4 degrees per step for the first 80 percent of each
				// loop of the clip, then reset the step so it stops.
				if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
				{
					// The step also grows by 0.3 per second during the spin, so the body drifts
					// forward while it turns.
					smidge3+= Time.deltaTime*0.3f;
					transform.localRotation *= Quaternion.AngleAxis (4, new Vector3(0, -1, 0));
				}
				else
				{
					smidge3 = 0;
				}
				transform.Translate(0,0,smidge3 * updown);
			}
			//STOP on cheers and idle
			else if (AnkyAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle") ||
		(AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("Sit")) ||
			(AnkyAnimator.GetNextAnimatorStateInfo(0).IsName("SwingWalkLeftForwards")))
			{
				smidge3 = 0;
				transform.Translate(0,0,smidge3 * updown);
				
			}
			
		}
}
