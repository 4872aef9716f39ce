/*
 * Drives a rigged dinosaur model from keyboard and mouse input. Update maps held keys to Animator
 * parameters, eases the look and lean offsets back toward zero, derives a 0–30 frame index for the
 * current state and plays sounds keyed to that state and frame. LateUpdate runs after the Animator
 * has posed the skeleton and adds the clamped look and lean offsets as extra bone rotations.
 * FixedUpdate scales global gravity by the model's scale, then turns and moves the transform
 * according to which Animator state is current or next, ramping a shared speed value. OnGUI cycles
 * skin textures, eye textures and the forced LOD level, and draws help text.
 */
using UnityEngine;
using App.Strings;

public class CharacterAnimationController2 : MonoBehaviour 
{
    /// <summary>
    /// Bone transforms resolved once in Awake by hierarchy path and rotated every LateUpdate.
    /// </summary>
    Transform leftHip;
	Transform rightHip;

	Transform spine1;
	Transform spine2;
	Transform spine3;
	Transform spine4;
	Transform spine5;
	Transform spine6;
	Transform spine7;

	Transform rightLatissimus;
	Transform rightShoulder;
	Transform rightElbow;
	Transform rightHand;
	Transform rightPinky;

	/// <summary>
	/// Vertical look offset in degrees: accumulated from mouse Y while the right button is held,
	/// eased back by 0.5 per frame, clamped to -10..13 and applied to the X rotation of all seven
	/// spine joints.
	/// </summary>
	float dltL;
	/// <summary>
	/// Clamped to -40..0 in LateUpdate and used as the pinky's rotation angle about -X.
	/// </summary>
	float leftArm;
	/// <summary>
	/// Lean offset in degrees: +0.5 per physics step while turning left, -0.5 while turning right,
	/// eased back by 0.25 per Update, clamped to ±11, and subtracted from the spine turn and
	/// applied as Z roll to the hips and right arm chain.
	/// </summary>
	float rightArm;

	/// <summary>
	/// Forward or sideways step length per physics step, before it is scaled by the model's X
	/// scale. It keeps its value when no movement branch in FixedUpdate matches, so the next
	/// matching branch ramps from wherever it was left.
	/// </summary>
	float newSpineL;
	/// <summary>
	/// Copy of transform.localScale.x, refreshed each physics step; it scales gravity and every
	/// translation.
	/// </summary>
	float dinoSpeed;
	/// <summary>
	/// Combined yaw for the spine joints, rebuilt each LateUpdate from the look and lean offsets.
	/// </summary>
	float spineTurn;
	/// <summary>
	/// Rounded position in the current cycle, 0..30, or 0 for the whole of a transition.
	/// </summary>
	float animationFrame;
	/// <summary>
	/// Horizontal look offset in degrees from mouse X, eased back by 0.25 per frame, clamped to
	/// ±25.
	/// </summary>
	float spineLookingAtStuff;

	/// <summary>
	/// Set each Update when the current state is one of nine listed states; while true, mouse look
	/// does not accumulate.
	/// </summary>
	bool animationPlay;
	/// <summary>
	/// One-shot latch for sounds: set when a clip fires on a target frame and cleared on any
	/// non-target frame. Because the rounded frame stays on one value for several Updates, this
	/// latch keeps a clip from repeating every frame.
	/// </summary>
	bool isRoaring;
	/// <summary>
	/// Set once a jump state passes frame 25 and cleared by the two landing states, so the jump
	/// sounds play once per jump.
	/// </summary>
	bool jumped;

	/// <summary>
	/// Skin index, cycling 0→1→2→0; SkinTextures needs at least three entries.
	/// </summary>
	int texture;
	/// <summary>
	/// Eye texture index, cycling 0..15 and then back to 0; DetailTextures needs at least sixteen
	/// entries.
	/// </summary>
	int eyeTexture;
	/// <summary>
	/// The LOD level the button will force on its next click; 3 stands for automatic selection.
	/// </summary>
	int levelOfDetail;
	string stats;

	Animator anim;
	AudioSource hsa;
	LODGroup rex;
	/// <summary>
	/// OnGUI indexes entries 0, 1 and 2, and the eye button writes to material slot 1 of each, so
	/// at least three child renderers, each with two materials, are expected.
	/// </summary>
	SkinnedMeshRenderer[] rexRenderer;

	public Texture[] SkinTextures;
	public Texture[] DetailTextures;
	public AudioClip GrowlClip;
	public AudioClip RoarClip;
	public AudioClip StepClipA;
	public AudioClip StepClipB;
	public AudioClip StepClipC;
	public AudioClip SniffClip;
	public AudioClip HitClip;
	public AudioClip WhineClip;
	public AudioClip ScuffClip;

	void Awake () 
	{
		// The paths are relative to this object. Transform.Find returns null for a path that does
		// not match, and LateUpdate would then fail on the first rotation.
		spine1 = transform.Find ("metarig/hips_joint/spine1_joint");
		spine2 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint");
		spine3 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint");
		spine4 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/spine4_joint");
		spine5 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/spine4_joint/spine5_joint");
		spine6 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/spine4_joint/spine5_joint/spine6_joint");
		spine7 = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/spine4_joint/spine5_joint/spine6_joint/spine7_joint");

		leftHip = transform.Find ("metarig/hips_joint/leftHip_joint");
		rightHip = transform.Find ("metarig/hips_joint/rightHip_joint");
		
		rightLatissimus = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/rightShoulder_joint/rightLatissimus");
		rightShoulder = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/rightShoulder_joint");
		rightElbow = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/rightShoulder_joint/rightArm_joint/rightElbow_joint");
		rightHand = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/rightShoulder_joint/rightArm_joint/rightElbow_joint/rightHand_joint");
		rightPinky = transform.Find ("metarig/hips_joint/spine1_joint/spine2_joint/spine3_joint/rightShoulder_joint/rightArm_joint/rightElbow_joint/rightHand_joint/rightPinky_joint");
		
		// Audio, Animator and LODGroup are taken from this same GameObject. All sounds share the
		// one AudioSource, so each clip's pitch setting affects later one-shots.
		hsa = GetComponent<AudioSource>();
		anim = GetComponent<Animator>();
		rex = GetComponent<LODGroup>();
		rexRenderer = GetComponentsInChildren<SkinnedMeshRenderer>();
	}

	void OnGUI () 
	{
		// Each click advances the index with wraparound and assigns the same texture to the first
		// three renderers. Reading .material gives each renderer its own material instance.
		if(GUI.Button (new Rect (5, 40, 40, 20), "Skin"))
		{
			if(texture != 2)
			{
				texture++;
			} 
			else
			{
				texture = 0;
			}
			rexRenderer[0].material.mainTexture = SkinTextures[texture];
			rexRenderer[1].material.mainTexture = SkinTextures[texture];
			rexRenderer[2].material.mainTexture = SkinTextures[texture];
		}
		
		if(GUI.Button (new Rect (50, 40, 40, 20), "Eyes"))
		{
			// Wraps after 15, so the sixteenth click returns to texture 0.
			if(eyeTexture != 15)
			{
				eyeTexture++;
			} 
			else
			{
				eyeTexture = 0;
			}
			// Slot 1 is the second material on each renderer, separate from the skin set in slot
			// 0.
			rexRenderer[0].materials[1].mainTexture = DetailTextures[eyeTexture];
			rexRenderer[1].materials[1].mainTexture = DetailTextures[eyeTexture];
			rexRenderer[2].materials[1].mainTexture = DetailTextures[eyeTexture];
		}

		// Uses the first visible renderer of the three, in order. The triangle count is the index
		// count divided by 3, so 30000 indices show as 10000 triangles. If none is visible, the
		// previous text stays.
		if(rexRenderer[0].isVisible)
		{
			stats = (rexRenderer[0].sharedMesh.triangles.Length / 3) + " Triangles";
		}
		else if(rexRenderer[1].isVisible)
		{
			stats = (rexRenderer[1].sharedMesh.triangles.Length / 3) + " Triangles";
		}
		else if(rexRenderer[2].isVisible)
		{
			stats = (rexRenderer[2].sharedMesh.triangles.Length / 3) + " Triangles";
		}

		// The label shows the current value. A click forces that level and advances to the next,
		// so successive clicks force 0, 1, 2 and then -1. Passing -1 returns the LODGroup to
		// automatic switching.
		switch (levelOfDetail)
		{
			case (0):
				if(GUI.Button (new Rect (5, 100, 190, 30), "LOD " + levelOfDetail + ": Very High \n" + stats))
				{
					rex.ForceLOD(0);
					levelOfDetail = 1;
				}
				break;
			
			case (1):
				if(GUI.Button (new Rect (5, 100, 190, 30), "LOD " + levelOfDetail + ": High \n" + stats))
				{
					rex.ForceLOD(1);
					levelOfDetail = 2;
				}
				break;
			
			case (2):
				if(GUI.Button (new Rect (5, 100, 190, 30), "LOD " + levelOfDetail + ": Medium \n" + stats))
				{
					rex.ForceLOD(2);
					levelOfDetail = 3;
				}
				break;
			
			case (3):
				if(GUI.Button (new Rect (5, 100, 190, 30), "LOD " + levelOfDetail + ": Automatic \n"+ stats))
				{
					rex.ForceLOD(-1);
					levelOfDetail = 0;
				}
				break;
		}

		GUI.Box (new Rect (0,170,200,380), "3D T. Rex (Tyrannosaurus Rex)");
		GUI.Label (new Rect (5, 200, Screen.width, Screen.height),"Use W and num1-7 keys to change animations.");
		GUI.Label (new Rect (5, 220, Screen.width, Screen.height),"Press T key to jump or space bar while walking.");
		GUI.Label (new Rect (5, 240, Screen.width, Screen.height),"Use E key to bite while igned or num3 or 4.");
		GUI.Label (new Rect (5, 260, Screen.width, Screen.height),"Use A and D keys to turn left or right.");
		GUI.Label (new Rect (5, 280, Screen.width, Screen.height),"Use S key to go or num2 to walk backwards.");
		GUI.Label (new Rect (5, 300, Screen.width, Screen.height),"Use mouse to look left or right, up or down.");
		GUI.Label (new Rect (5, 320, Screen.width, Screen.height),"Move and turn the body instead of just the head.");
		GUI.Label (new Rect (5, 340, Screen.width, Screen.height),"Use left shift key to adjust the dinosaur pace.");
		GUI.Label (new Rect (5, 360, Screen.width, Screen.height),"The dinosaur will align to the ground normal.");
		GUI.Label (new Rect (5, 380, Screen.width, Screen.height),"The right arm will point towards the mouse cursor.");
		GUI.Label (new Rect (5, 400, Screen.width, Screen.height),"Press the skin or eye texture button to change.");
		GUI.Label (new Rect (5, 420, Screen.width, Screen.height),"Use the level of detail button to view dino details."); 
		GUI.Label (new Rect (5, 440, Screen.width, Screen.height),"Created by the artist Sketchfab member Jane Modeler.");
		GUI.Label (new Rect (5, 460, Screen.width, Screen.height),"All rights go to the original owner of this model.");
	}

	void Update () 
	{
		// Conditional statement to control what the dinosaur does when you hit certain keys.
		if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W))
		{
			// The first matching branch wins, so Space with W gives 2, Shift with W gives 3 and
			// Space alone gives 100; S outranks A and D. With no key held, forwardB is 0.
			anim.SetInteger("forwardB", 2);
		}
		else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
		{
			anim.SetInteger("forwardB", 3);
		}
		else if (Input.GetKey(KeyCode.W))
		{
			anim.SetInteger("forwardB", 1);
		}
		else if (Input.GetKey(KeyCode.S))
		{
			anim.SetInteger("forwardB", -2);
		}
		else if (Input.GetKey(KeyCode.A))
		{
			anim.SetInteger("forwardB", 10);
		}
		else if (Input.GetKey(KeyCode.D))
		{
			anim.SetInteger("forwardB", -10);
		}
		else if (Input.GetKey(KeyCode.Space))
		{
			anim.SetInteger("forwardB", 100);
		}
		else
		{
			anim.SetInteger("forwardB", 0);
		}

		// The jump parameter is 1 only while the left mouse button is held.
		if (Input.GetKey(KeyCode.Mouse0))
		{
			anim.SetInteger("jump", 1);
		}
		else
		{
			anim.SetInteger("jump", 0);
		}

		if (Input.GetKey(KeyCode.E))
		{
			anim.SetBool("Bite",true);
		}
		else
		{
			anim.SetBool("Bite",false);
		}

		// When several number keys are held, the lowest one wins; with none held, idle is 0.
		if (Input.GetKey(KeyCode.Alpha1))
		{
			anim.SetInteger("idle",1);
		}
		else if (Input.GetKey(KeyCode.Alpha2))
		{
			anim.SetInteger("idle",2);
		}
		else if (Input.GetKey(KeyCode.Alpha3))
		{
			anim.SetInteger("idle",3);
		}
		else if (Input.GetKey(KeyCode.Alpha4))
		{
			anim.SetInteger("idle",4);
		}
		else if (Input.GetKey(KeyCode.Alpha5))
		{
			anim.SetInteger("idle",5);
		}
		else if (Input.GetKey(KeyCode.Alpha6))
		{
			anim.SetInteger("idle",6);
		}
		else if (Input.GetKey(KeyCode.Alpha7))
		{
			anim.SetInteger("idle",7);
		}
		else
		{
			anim.SetInteger("idle",0);
		}

		// Axis deltas add up only while the right button is held, so the look offset grows with
		// mouse travel and is limited later by the LateUpdate clamps.
		if (Input.GetKey(KeyCode.Mouse1) && animationPlay!= true)
		{
			spineLookingAtStuff += Input.GetAxis ("Mouse X") * 1.0f;
			dltL += -Input.GetAxis ("Mouse Y") * 1.0f;
		}
		else if (spineLookingAtStuff != 0 || dltL != 0)
		{
			// Once the button is released, the offset steps toward zero and snaps to zero inside
			// the last step, so it cannot overshoot. For example, 1.1 goes to 0.85, 0.6, 0.35, 0.1
			// and then 0.
			if (spineLookingAtStuff < 0)
			{
				if (spineLookingAtStuff < -0.25f)
				{
					spineLookingAtStuff += 0.25f;
				}
				else 
				{
					spineLookingAtStuff = 0;
				}
			}
			else if (spineLookingAtStuff > 0)
			{
				if (spineLookingAtStuff > 0.25f)
				{
					spineLookingAtStuff -= 0.25f;
				}
				else 
				{
					spineLookingAtStuff = 0;
				}
			}

			// The vertical offset returns in steps of 0.5 in the same way; for example, -1.2 goes
			// to -0.7, -0.2 and then 0.
			if (dltL < 0)
			{
				if (dltL < -0.5f)
				{
					dltL += 0.5f;
				}
				else 
				{
					dltL = 0;
					animationPlay = false;
				}
			}
			else if (dltL > 0)
			{
				if (dltL > 0.5f)
				{
					dltL -= 0.5f;
				}
				else 
				{
					dltL = 0;
					animationPlay = false;
				}
			}
		}

		// Recomputed every frame from the base layer's current state alone, so this value replaces
		// whatever the easing block set.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liav())
	    || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liaw())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liax())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liay())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liaz())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liba())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libb())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libc())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libd()))
		{
			animationPlay = true;
		}
		else
		{
			animationPlay = false;
		}
		
		// Lean eases back only when forwardB is not 1 or 3, so it holds while W or Shift+W is
		// active. While turning, FixedUpdate adds 0.5 per step, and the net change depends on how
		// many Updates fall between physics steps.
		if (anim.GetInteger("forwardB")!=1 && anim.GetInteger("forwardB")!=3 && rightArm != 0)
		{
			if (rightArm < 0)
			{
				if (rightArm < -0.25f)
				{
					rightArm += 0.25f;
				}
				else 
				{
					rightArm = 0;
				}
			} 
			else if (rightArm > 0)
			{
				if (rightArm > 0.25f)
				{
					rightArm -= 0.25f;
				}
				else
				{
					rightArm = 0;
				}
			}
		}

		// The current frame of the playing animation, counted in thirtieths of its cycle.
		animationFrame = anim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1.0f;
		// During a blend the frame is pinned to 0, so frame-0 sounds tied to the next state fire
		// once at the start of a transition. The whole transition counts as a single latch window.
		if (anim.GetAnimatorTransitionInfo(0).normalizedTime != 0)
		{
			animationFrame = 0;
		}
		// Scales the 0..1 fraction to thirtieths and rounds it. For example, normalizedTime 2.47
		// becomes 0.47, then 14.1, then 14; a fraction of 0.99 rounds to 30.
		animationFrame = Mathf.Round(animationFrame * 30.0f);

		// Runs after animationFrame is updated, so sound checks see this frame's value.
		PlayAnimationSounds();
	}

	void PlayAnimationSounds ()
	{
		// Each sound plays once when its animation reaches the given frame.
		if (IsNext(StringTable.libe()))
		{
			// Only the first matching branch of this chain runs on each call, so a state named in
			// more than one condition uses the earliest one. In each branch a clip plays when a
			// target frame is reached with the latch clear, and the latch clears on any other
			// frame.
			if (animationFrame == 0 && !isRoaring)
			{
				PlayClip(StepClipA, 0.75f, 1.0f);
				isRoaring = true;
			}
			else if (animationFrame != 0)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libf()))
		{
			// Three target frames in one cycle give three scuffs, because the latch clears on the
			// frames between them.
			if ((animationFrame == 10 || animationFrame == 15 || animationFrame == 20) && !isRoaring)
			{
				PlayClip(ScuffClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 10 && animationFrame != 15 && animationFrame != 20)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libb()))
		{
			if ((animationFrame == 5 || animationFrame == 10 || animationFrame == 15) && !isRoaring)
			{
				PlayClip(HitClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 5 && animationFrame != 10 && animationFrame != 15)
			{
				isRoaring = false;
			}
		}
		else if (IsNext(StringTable.libg()))
		{
			if (animationFrame == 0 && !isRoaring)
			{
				PlayClip(StepClipB, 0.75f, 1.0f);
				isRoaring = true;
			}
			else if (animationFrame != 0)
			{
				isRoaring = false;
			}
		}
		else if (IsNext(StringTable.libc()))
		{
			if (animationFrame == 0 && !isRoaring)
			{
				PlayClip(StepClipC, 0.75f, 1.0f);
				isRoaring = true;
			}
			else if (animationFrame != 0)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libh())
		|| IsCurrent(StringTable.libi())
		|| IsCurrent(StringTable.liba())
		|| IsNext(StringTable.liav())
		|| IsCurrent(StringTable.liav()))
		{
			// The sniff at frame 5 plays only when the current state is that one; the roar at
			// frame 15 plays for every state in the group. The latch stays set on both frames 5
			// and 15.
			if (IsCurrent(StringTable.liav()) && animationFrame == 5 && !isRoaring)
			{
				PlayClip(SniffClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			if (animationFrame == 15 && !isRoaring)
			{
				PlayClip(RoarClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 5 && animationFrame != 15)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libj())
		|| IsCurrent(StringTable.libk())
		|| IsCurrent(StringTable.libl())
		|| IsCurrent(StringTable.libm()))
		{
			if ((animationFrame == 13 || animationFrame == 25) && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 13 && animationFrame != 25)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libn()) || IsCurrent(StringTable.libo()))
		{
			if ((animationFrame == 13 || animationFrame == 21) && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame == 15 && !isRoaring)
			{
				PlayClip(HitClip, 1.0f, 1.5f);
				isRoaring = true;
			}
			else if (animationFrame != 13 && animationFrame != 15 && animationFrame != 21)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libp())
		|| IsCurrent(StringTable.libq())
		|| IsCurrent(StringTable.libr())
		|| IsCurrent(StringTable.libs())
		|| IsCurrent(StringTable.libt())
		|| IsCurrent(StringTable.libu())
		|| IsCurrent(StringTable.libv()))
		{
			// The frame-1 step plays only for the last two states of the group. The others in the
			// group play only the frame-15 growl.
			bool running = IsCurrent(StringTable.libu()) || IsCurrent(StringTable.libv());

			if (animationFrame == 1 && !isRoaring && running)
			{
				PlayClip(StepClipC, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame == 15 && !isRoaring)
			{
				PlayClip(GrowlClip, 0.25f, 0.5f);
				// For those same two states, the hit is layered on the growl within the same
				// frame.
				if (IsCurrent(StringTable.libu()) || IsCurrent(StringTable.libv()))
				{
					PlayClip(HitClip, 1.0f, 1.5f);
				}
				isRoaring = true;
			}
			else if (animationFrame != 1 && animationFrame != 15)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libw()) || IsCurrent(StringTable.libx()))
		{
			if (animationFrame == 25 && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 25)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.liby()))
		{
			if ((animationFrame == 15 || animationFrame == 27) && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 15 && animationFrame != 27)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.libz()))
		{
			if (animationFrame == 20 && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 20)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.lica()))
		{
			if (animationFrame == 15 && !isRoaring)
			{
				PlayClip(GrowlClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 15)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.licb()))
		{
			if ((animationFrame == 13 || animationFrame == 25) && !isRoaring)
			{
				PlayClip(GrowlClip, 0.75f, 1.0f);
				isRoaring = true;
			}
			else if (animationFrame != 13 && animationFrame != 25)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.licc()) || IsNext(StringTable.licc())
		|| IsCurrent(StringTable.licd()) || IsNext(StringTable.licd())
		|| IsCurrent(StringTable.libd()) || IsNext(StringTable.libd())
		|| IsCurrent(StringTable.lice()) || IsNext(StringTable.lice())
		|| IsCurrent(StringTable.licf()) || IsNext(StringTable.licf())
		|| IsCurrent(StringTable.licg()) || IsNext(StringTable.licg())
		|| IsCurrent(StringTable.lich()) || IsNext(StringTable.lich())
		|| IsCurrent(StringTable.lici()) || IsNext(StringTable.lici())
		|| IsCurrent(StringTable.licj()) || IsNext(StringTable.licj()))
		{
			if (animationFrame == 0 && !isRoaring)
			{
				// These calls use PlayOneShot directly, so they keep whatever pitch the
				// AudioSource was last given. The extra step clip depends on which state the
				// transition leads into.
				hsa.PlayOneShot(GrowlClip, Random.Range(0.4f, 0.6f));
				if (IsNext(StringTable.licf()))
				{
					hsa.PlayOneShot(StepClipA, Random.Range(0.75f, 1.0f));
				}
				else if (IsNext(StringTable.lice()))
				{
					hsa.PlayOneShot(StepClipB, Random.Range(0.75f, 1.0f));
				}
				else if (IsNext(StringTable.licg()) || IsNext(StringTable.lich())
				|| IsNext(StringTable.lici()) || IsNext(StringTable.licj()))
				{
					hsa.PlayOneShot(StepClipC, Random.Range(0.4f, 0.6f));
				}
				isRoaring = true;
			}
			else if (animationFrame == 15 && !isRoaring)
			{
				PlayClip(GrowlClip, 0.75f, 1.0f);
				isRoaring = true;
			}
			else if (animationFrame == 20 && !isRoaring
			&& (IsCurrent(StringTable.licg()) || IsCurrent(StringTable.lich())
			|| IsCurrent(StringTable.lici()) || IsCurrent(StringTable.licj())))
			{
				PlayClip(HitClip, 1.0f, 1.5f);
				isRoaring = true;
			}
			else if (animationFrame != 0 && animationFrame != 15 && animationFrame != 20)
			{
				isRoaring = false;
			}
		}
		else if (IsCurrent(StringTable.liaw()))
		{
			if (animationFrame == 1 && !isRoaring)
			{
				PlayClip(WhineClip, 0.4f, 0.6f);
				isRoaring = true;
			}
			else if (animationFrame != 1)
			{
				isRoaring = false;
			}
		}
		else if (jumped != true && (IsCurrent(StringTable.liay()) || IsCurrent(StringTable.liaz())))
		{
			if (animationFrame == 0 && !isRoaring)
			{
				// Random.Range with equal bounds returns that bound, so the pitch here is fixed at
				// 0.5.
				hsa.pitch = Random.Range(0.5f, 0.5f);
				hsa.PlayOneShot(StepClipC, Random.Range(0.5f, 0.75f));
				isRoaring = true;
			}
			else if (animationFrame == 25 && !isRoaring)
			{
				hsa.pitch = Random.Range(0.9f, 0.9f);
				hsa.PlayOneShot(GrowlClip, Random.Range(1.5f, 2.0f));
				isRoaring = true;
			}
			else if (animationFrame != 0 && animationFrame != 25)
			{
				isRoaring = false;
			}

			// After frame 25 this branch is closed off until a landing state clears jumped, so a
			// looping or lingering jump state does not replay its sounds.
			if (animationFrame > 25)
			{
				jumped = true;
			}
		}
		else if (IsCurrent(StringTable.lick()) || IsCurrent(StringTable.licl()))
		{
			// Reset on every call while in a landing state, which re-arms the jump sounds for the
			// next jump.
			jumped = false;
			if (animationFrame == 2 && !isRoaring)
			{
				hsa.pitch = Random.Range(0.75f, 0.75f);
				hsa.PlayOneShot(SniffClip, Random.Range(1.0f, 1.25f));
				isRoaring = true;
			}
			else if (animationFrame != 2)
			{
				isRoaring = false;
			}
		}
	}

	bool IsCurrent (string stateName)
	{
		// Checks only layer 0, the base layer.
		return anim.GetCurrentAnimatorStateInfo(0).IsName(stateName);
	}

	bool IsNext (string stateName)
	{
		// Matches only while layer 0 is transitioning toward the named state.
		return anim.GetNextAnimatorStateInfo(0).IsName(stateName);
	}

	void PlayClip (AudioClip clip, float minVolume, float maxVolume)
	{
		// Pitch is set on the shared source just before the one-shot, so each clip gets a random
		// pitch between 1.0 and 1.25.
		hsa.pitch = Random.Range(1.0f, 1.25f);
		hsa.PlayOneShot(clip, Random.Range(minVolume, maxVolume));
	}

	void LateUpdate () 
	{
		// Bends the spine and bones after the animator has posed them.
		rightArm = Mathf.Clamp (rightArm, -11.0f, 11.0f);
		// The clamps run here, after all of this frame's input changes, so the bounds hold when
		// the values are applied below.
		spineLookingAtStuff = Mathf.Clamp (spineLookingAtStuff, -25.0f, 25.0f);
		dltL = Mathf.Clamp (dltL, -10.0f, 13.0f);
		leftArm = Mathf.Clamp (leftArm, -40.0f, 0);
		
		// The result is twice the look offset minus the lean, clamped to ±25. For example, look 10
		// and lean 4 give 16, while look 20 and lean -11 give 51, which is clamped to 25.
		spineTurn = spineLookingAtStuff - rightArm;
		spineTurn += spineLookingAtStuff;
		spineTurn = Mathf.Clamp (spineTurn, -25.0f, 25.0f);
		
		// The same increment is added at each of the seven joints, so the total bend is about
		// seven times the angle. Multiplying onto localRotation relies on the Animator rewriting
		// these bones every frame; otherwise the increments would compound.
		spine1.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine2.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine3.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine4.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine5.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine6.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));
		spine7.transform.localRotation *= Quaternion.Euler(new Vector3(-dltL, 0.0f, -spineTurn));

		// Both hips and the right arm chain receive the same roll taken from the lean value.
		rightHip.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		leftHip.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		rightLatissimus.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		rightShoulder.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		rightElbow.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		rightHand.transform.localRotation *= Quaternion.Euler(new Vector3(0.0f, 0.0f, -rightArm));
		// Uses an axis-angle rotation about -X, unlike the Euler Z rolls above.
		rightPinky.transform.localRotation *= Quaternion.AngleAxis(leftArm, new Vector3(-1,0,0));
	}

	void FixedUpdate ()
	{
		// Gravity control, This determines the gravity scale based on the scale of the Rex. 
		dinoSpeed = transform.localScale.x;
		// Physics.gravity is global, so this affects every rigidbody in the scene. A scale of 1
		// gives -40 on Y, and a scale of 0.5 gives -20.
		Physics.gravity = new Vector3(0, -dinoSpeed * 40, 0);

		// Conditional statement to give the model speed during in certain animations.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licc())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licc())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licf())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licf())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lica())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lica())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.liby())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.liby())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libz())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libz())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libd())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libd()))
		{
			// To let the dinosaur turn when in certain animations.
			if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libh()) != true)
			{
				// Turning is suppressed while transitioning into either of these two states;
				// movement continues.
				if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libi()) != true)
				{
					if (Input.GetKey(KeyCode.A))
					{
						// Turns 1.5 degrees per physics step, or 75 degrees per second at a 0.02 s
						// fixed step, and builds lean toward the turn.
						transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,-1,0));
						rightArm += 0.5f;
					}
					else if (Input.GetKey(KeyCode.D))
					{
						transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,1,0));
						rightArm -= 0.5f;
					}
				}
			}
			
			// Eases toward 0.3 at 0.5 per second. At a 0.02 s step that is 0.01 per step, so the
			// value goes from 0 to 0.3 in 30 steps and then moves back and forth by 0.01 around
			// it.
			if (newSpineL < 0.3f)
			{
				newSpineL += Time.deltaTime * 0.5f;
			}
			else if (newSpineL > 0.3f)
			{
				newSpineL -= Time.deltaTime * 0.5f;
			}

			// To set the speed during special cases of animations.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lica()))
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6)
				{
					newSpineL = 0;
				}
			}

			// Reached only when another listed state is also current or next, as during a
			// transition. After 70% of the cycle the speed is zeroed; before that it decays at
			// 0.25 per second.
			if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licm()))
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7)
				{
					newSpineL = 0;
				}
				else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licm()) && newSpineL > 0)
				{
					newSpineL -= Time.deltaTime * 0.25f;
				}
			} 
			// A transition into this state stops forward movement at once.
			if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.liav()))
			{
				newSpineL = 0;
			}

			// Moves along the local Z axis. For example, a speed of 0.3 at scale 1 moves 0.3 units
			// per step, or 15 units per second at a 0.02 s step.
			transform.Translate(0, 0, newSpineL * dinoSpeed);
		}

		// Conditional statement to move the model backwards during certain animations.
		else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libw())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libx())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libx())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libw())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licn())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licn())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lico())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lico())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licp())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licp()))
		{
			// To let the dinosaur turn when in certain animations.
			if (Input.GetKey(KeyCode.A))
			{
				// Here the turn only happens between 30% and 90% of the cycle, and the rotation is
				// about the opposite axis from the forward branch. Lean still builds for the whole
				// time the key is held.
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3
				&& anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9)
				{
					transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,1,0));
				}
				rightArm += 0.5f;
			}
			else if (Input.GetKey(KeyCode.D))
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3
				&& anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9)
				{
					transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,-1,0));
				}
				rightArm -= 0.5f;
			}

			// To set the backward speed during the frames of the step where it applies.
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4
			&& anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9)
			{
				// Speed ramps toward -0.35 at 0.5 per second only between 40% and 90% of the cycle
				// and is zeroed outside that window, so the backward motion comes in pulses that
				// match the step.
				if (newSpineL > -0.35f)
				{
					newSpineL -= Time.deltaTime * 0.5f;
				}
			}
			else
			{
				newSpineL = 0;
			}

			transform.Translate(0, 0, newSpineL * dinoSpeed);
		}

		// Conditional statement to give the model speed during in certain animations. 
		else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libp())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libq())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libq())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libp())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libr())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libr())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libs())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libs())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libt())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libt()))
		{
			// To let the dinosaur turn when in certain animations.
			if (Input.GetKey(KeyCode.A))
			{
				// Turning applies only in the first 60% of each cycle.
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6)
				{
					transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,-1,0));
				}
				rightArm += 0.5f;
			}
			else if (Input.GetKey(KeyCode.D))
			{
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.6)
				{
					transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,1,0));
				}
				rightArm -= 0.5f;
			}

			// To set the speed during a frame of any animation where it applies.
			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.55)
			{
				// Speed ramps up toward 0.35 in the first 55% of the cycle and then drops to zero
				// for the rest.
				if (newSpineL < 0.35f)
				{
					newSpineL += Time.deltaTime * 0.5f;
				}
			}
			else
			{
				newSpineL = 0;
			}

			transform.Translate(0, 0, newSpineL * dinoSpeed);
		}

		// Conditional statement to give the model speed during in certain animations. 
		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libu())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libu())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libv())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libv()))
		{
			// This branch ramps faster than the others, at 1.5 per second or 0.03 per step at 0.02
			// s, up to about 0.5. Speed is cut after 60% of the cycle.
			if (newSpineL < 0.5f)
			{
				newSpineL += Time.deltaTime * 1.5f;
			}

			if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6)
			{
				newSpineL = 0;
			}

			transform.Translate(0, 0, newSpineL * dinoSpeed);
		}

		// Conditional statement to give the model speed during in certain animations.
		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libj())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libj())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libm())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libm()))
		{
			// To update the dinosaurs look rotation during certain animations.
			if (Input.GetKey(KeyCode.Mouse1))
			{
				// While the right button is held, the body yaws by 1/32 of the look offset each
				// step. For example, a look offset of 16 turns the body 0.5 degrees per step.
				transform.localRotation *= Quaternion.AngleAxis(spineLookingAtStuff / 32, new Vector3(0,1,0));
			}
			if (newSpineL < 0.1f)
			{
				newSpineL += Time.deltaTime * 0.5f;
			}

			// Moves sideways along the local X axis in the negative direction, at a speed capped
			// near 0.1.
			transform.Translate(-newSpineL * dinoSpeed, 0, 0);
		}

		// Conditional statement to give the model speed during in certain animations.
		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libk())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libk())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.libl())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libl()))
		{
			// To update the dinosaurs look rotation during certain animations.
			if (Input.GetKey(KeyCode.Mouse1))
			{
				transform.localRotation *= Quaternion.AngleAxis(spineLookingAtStuff / 32, new Vector3(0,1,0));
			}
			if (newSpineL < 0.1f)
			{
				newSpineL += Time.deltaTime * 0.5f;
			}

			// The mirror of the branch above: the same yaw rule and the same capped speed, moving
			// along positive local X.
			transform.Translate(newSpineL * dinoSpeed, 0, 0);
		}

		// Conditional statement to give the model speed during in certain animations.
		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licd())
	    || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licd())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lici())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lici())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licj())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licj())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licg())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licg())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lich())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lich())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lice())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lice())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licb())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licb())
		|| anim.GetNextAnimatorStateInfo(0).IsName(StringTable.licq())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.licq())) 
		{

			// To let the dinosaur turn when in certain animations.
			if (Input.GetKey(KeyCode.A))
			{
				// Unlike the other branches, turning here has no time window and applies
				// throughout the cycle.
				transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,-1,0));
				rightArm += 0.5f;
			}
			else if (Input.GetKey(KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(1.5f,new Vector3(0,1,0));
				rightArm -= 0.5f;
			}

			if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lice())
			|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lice()))
			{
				// This decay runs before the general ramp below. At a 0.02 s step, while the speed
				// is between 0.6 and 0.75 the two changes combine to a net +0.02 per step.
				if (newSpineL > 0.6f)
				{
					newSpineL -= Time.deltaTime * 0.5f;
				}
			}

			// Ramps at 1.5 per second up to about 0.75, the highest speed cap in this method.
			if (newSpineL < 0.75f)
			{
				newSpineL += Time.deltaTime * 1.5f;
			}
			transform.Translate(0, 0, newSpineL * dinoSpeed);
		}

		// Conditional statement to stop dinosaur movement in certain animations.
		else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libh())
		|| anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.libi()))
		{
			// Zeroes the speed so that the next movement branch ramps up from a standstill.
			newSpineL = 0;
			transform.Translate(0, 0, newSpineL * dinoSpeed);	
		}
	}
}
