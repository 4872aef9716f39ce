/*
 * Drives a rigged character from keyboard and mouse input. Update turns held keys into Animator
 * parameters, tracks bend, lift, tail and head offsets, and plays one-shot clips on set frames of
 * named Animator states. LateUpdate layers those offsets onto the bones after the Animator has
 * posed them. FixedUpdate moves and turns the transform according to whichever named layer-0 state
 * is current or next, and OnGUI draws buttons for textures and LOD plus a help panel. Awake must
 * run first, since every other method uses the bones and components it caches. headTurn is shared
 * by three methods: FixedUpdate shifts it while turning, Update eases it toward zero, and
 * LateUpdate clamps and applies it.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Strings;

/// <summary>
/// Expects an Animator, AudioSource and LODGroup on this object and at least four
/// SkinnedMeshRenderers on it or its children. GetComponent returns null when a component is
/// absent, and OnGUI indexes the renderer array directly from 0 to 3.
/// </summary>
public class CharacterAnimationController : MonoBehaviour {
	
	/// <summary>
	/// Bone references found by path in Awake. Each stays null if the rig lacks that exact path,
	/// and LateUpdate dereferences every one of them each frame.
	/// </summary>
	private Transform pelvis;
	private Transform spine;
	private Transform leftThigh;
	private Transform leftCalf;
	private Transform leftFoot;
	private Transform rightThigh;
	private Transform rightCalf;
	private Transform rightFoot;
	private Transform spine1;
	private Transform leftUpperarm;
	private Transform leftForearm;
	private Transform leftHand;
	private Transform rightUpperarm;
	private Transform rightForearm;
	private Transform rightHand;
	private Transform neck;
	private Transform head;
	private Transform ponytail12;
	private Transform ponytail13;
	private Transform ponytail14;
	private Transform ponytail15;
	private Transform ponytail16;
	private Transform tail;
	private Transform tail1;
	private Transform tail2;
	private Transform tail3;
	
	/// <summary>
	/// Cycled by the first OnGUI button through indices 0 to 2, so it needs at least three entries.
	/// </summary>
	public Texture[] SkinTextures;
	/// <summary>
	/// Indexed 0 to 15 by the second OnGUI button, so it needs at least sixteen entries.
	/// </summary>
	public Texture[] CoatTextures;
	/// <summary>
	/// Clips played once from Update at chosen frames of named states. Pitch is set on the shared
	/// AudioSource before most plays, so it also changes any one-shot still sounding on that
	/// source.
	/// </summary>
	public AudioClip SoftStepClip;
	public AudioClip LoudStepClip;
	public AudioClip BreathClip;
	public AudioClip RoarClip;
	public AudioClip SnortClip;
	public AudioClip GruntClip;
	public AudioClip ChuffClip;
	public AudioClip ScuffClip;
	public AudioClip RustleClip;
	/// <summary>
	/// Side bend in degrees. It builds from a mouse axis while the right button is held and eases
	/// back by 0.25 per frame otherwise. LateUpdate clamps it to ±7.5 in spin states and ±15.5
	/// elsewhere.
	/// </summary>
	private float sideBend;
	/// <summary>
	/// Local x scale, read each physics step. It scales gravity and every translation, so a scaled
	/// character moves in proportion to its size.
	/// </summary>
	private float scale;
	/// <summary>
	/// Pitch offset in degrees for the upper body, ponytail and tail bones, clamped by LateUpdate
	/// to the range 0 to 9.
	/// </summary>
	private float bodyLift;
	/// <summary>
	/// Pitch of tail3 only, kept between -40 and 0 by LateUpdate.
	/// </summary>
	private float tailLift;
	/// <summary>
	/// Pitch offset for the right upper arm, ponytail and tail2. LateUpdate clamps it to -40..0, or
	/// to -20..0 in spin states, so it never stays positive.
	/// </summary>
	private float strokeAngle;
	/// <summary>
	/// Shared offset. FixedUpdate adds or subtracts 0.5 per turning step, Update eases it by 0.3
	/// per frame, and LateUpdate clamps it to ±7.5 before rotating the lower body and left arm.
	/// </summary>
	private float headTurn;
	/// <summary>
	/// Derived fresh in LateUpdate from sideBend and headTurn; it holds no state between frames.
	/// </summary>
	private float bodyTwist;
	/// <summary>
	/// Upward translation per physics step before scaling. The long-attack states raise it, the
	/// spring and rt doub states decay it, and the spincut entry states zero it. Every other state
	/// leaves it unchanged.
	/// </summary>
	private float riseSpeed;
	/// <summary>
	/// Local translation per physics step before scaling, carried over between states. It is not
	/// multiplied by time when applied, so distance per second follows the physics step rate.
	/// </summary>
	private float forwardSpeed;
	/// <summary>
	/// Position within the current layer-0 state as a whole number from 0 to 30. The sound branches
	/// in Update use it for timing.
	/// </summary>
	private float animFrame;
	/// <summary>
	/// Set each frame from the current state. While true, right-mouse bending is ignored and the
	/// offsets ease back instead.
	/// </summary>
	private bool poseLocked;
	/// <summary>
	/// Once set, blocks the spincuthigh0 sounds. It is cleared only when state ent is current or
	/// next.
	/// </summary>
	private bool spinSoundDone;
	/// <summary>
	/// Latch shared by every sound branch. A target frame can last several rendered frames, and
	/// this keeps its clip from firing more than once.
	/// </summary>
	private bool soundPlayed;
	/// <summary>
	/// Selects which of four LOD buttons is shown, from 0 to 3. Each click forces a level and moves
	/// to the next value.
	/// </summary>
	private int lodLevel;
	private int skinIndex;
	private int coatIndex;
	/// <summary>
	/// Label text holding the triangle count of the first visible renderer among 1 to 3, plus
	/// renderer 0, followed by a table suffix. For example, 3000 and 1800 indices give 1000 + 600 =
	/// 1600. When none of the three is visible, the previous text is kept.
	/// </summary>
	private string polygonCount;
	private Animator animator;
	private AudioSource audioSource;
	private LODGroup lodGroup;
	private SkinnedMeshRenderer[] meshRenderers;
	
	
	/// <summary>
	/// Transform.Find with a slash-separated path walks the children by name, one level per
	/// segment, and returns null at the first segment it cannot find.
	/// </summary>
	void Awake ()
	{
		// Define character bones
		pelvis = transform.Find("Bip01/Bip01 Pelvis");
		spine = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine");
		leftThigh = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh");
		leftCalf = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf");
		leftFoot = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf/Bip01 L Foot");
		rightThigh = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh");
		rightCalf = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf");
		rightFoot = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf/Bip01 R Foot");
		spine1 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1");
		leftUpperarm = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 L Upperarm");
		leftForearm = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 L Upperarm/Bip01 L Forearm");
		leftHand = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 L Upperarm/Bip01 L Forearm/Bip01 L Hand");
		rightUpperarm = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 R Upperarm");
		rightForearm = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 R Upperarm/Bip01 R Forearm");
		rightHand = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 R Upperarm/Bip01 R Forearm/Bip01 R Hand");
		neck = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck");
		head = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head");
		ponytail12 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Bip01 Ponytail12");
		ponytail13 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Bip01 Ponytail12/Bip01 Ponytail13");
		ponytail14 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Bip01 Ponytail12/Bip01 Ponytail13/Bip01 Ponytail14");
		ponytail15 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Bip01 Ponytail12/Bip01 Ponytail13/Bip01 Ponytail14/Bip01 Ponytail15");
		ponytail16 = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Bip01 Ponytail12/Bip01 Ponytail13/Bip01 Ponytail14/Bip01 Ponytail15/Bip01 Ponytail16");
		tail = transform.Find("Bip01/Bip01 Pelvis/Tail");
		tail1 = transform.Find("Bip01/Bip01 Pelvis/Tail/Tail1");
		tail2 = transform.Find("Bip01/Bip01 Pelvis/Tail/Tail1/Tail2");
		tail3 = transform.Find("Bip01/Bip01 Pelvis/Tail/Tail1/Tail2/Tail3");
		
		// Define otters sounds and animation
		audioSource = GetComponent<AudioSource>();
		animator = GetComponent<Animator>();
		lodGroup = GetComponent<LODGroup>();
		// OnGUI uses fixed indices into this array: 0 to 3 for the skin and 1 to 3 for a second
		// material. The order of the renderers in the hierarchy therefore decides which mesh
		// receives which texture.
		meshRenderers = GetComponentsInChildren<SkinnedMeshRenderer> ();
	}
	
	
	/// <summary>
	/// Immediate-mode GUI that Unity calls one or more times per frame, once per GUI event, so the
	/// polygon text is rebuilt repeatedly. A button returns true only on the event that completes a
	/// click.
	/// </summary>
	void OnGUI()
	{
		// Change Otter skin
		if (GUI.Button (new Rect (5,40,40,20), StringTable.GetText315()))
		{
			// Wraps 0 → 1 → 2 → 0.
			if (skinIndex != 2)
				skinIndex++;
			else
				skinIndex = 0;
			
			// Renderer.material gives each renderer its own material instance, so setting
			// mainTexture here leaves the shared material asset unchanged.
			meshRenderers[0].material.mainTexture = SkinTextures[skinIndex];
			meshRenderers[1].material.mainTexture = SkinTextures[skinIndex];
			meshRenderers[2].material.mainTexture = SkinTextures[skinIndex];
			meshRenderers[3].material.mainTexture = SkinTextures[skinIndex];
		}
		
		// Change Otter accessories
		if (GUI.Button (new Rect (50,40,40,20), StringTable.GetText316()))
		{
			// Wraps after 15, so 15 goes back to 0.
			if (coatIndex != 15)
				coatIndex++;
			else
				coatIndex = 0;
			
			// materials[1] is the second material slot on renderers 1 to 3. Renderer 0 keeps its
			// coat unchanged.
			meshRenderers[1].materials[1].mainTexture = CoatTextures[coatIndex];
			meshRenderers[2].materials[1].mainTexture = CoatTextures[coatIndex];
			meshRenderers[3].materials[1].mainTexture = CoatTextures[coatIndex];
		}
		
		// Update Polygons counter
		if (meshRenderers[1].isVisible == true)
			polygonCount = ((meshRenderers[1].sharedMesh.triangles.Length / 3) + (meshRenderers[0].sharedMesh.triangles.Length / 3)) + StringTable.GetText317();
		else if (meshRenderers[2].isVisible == true)
			polygonCount = ((meshRenderers[2].sharedMesh.triangles.Length / 3) + (meshRenderers[0].sharedMesh.triangles.Length / 3)) + StringTable.GetText317();
		else if (meshRenderers[3].isVisible == true)
			polygonCount = ((meshRenderers[3].sharedMesh.triangles.Length / 3) + (meshRenderers[0].sharedMesh.triangles.Length / 3)) + StringTable.GetText317();
		
		// Change LOD level
		switch (lodLevel)
		{
		// lodLevel names the next forced level. State 0 forces LOD 0, 1 forces LOD 1 and 2 forces
		// LOD 2. State 3 calls ForceLOD(-1), which returns selection to the LODGroup's own
		// distance rules. Each click advances the state, and 3 wraps to 0.
		case 0:
			// The label joins a table string with the cached triangle count, so it reflects the
			// mesh that was visible when the text was last built.
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText318() + polygonCount))
			{
				lodGroup.ForceLOD (0);
				lodLevel = 1;
			}
			break;
		case 1:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText319() + polygonCount))
			{
				lodGroup.ForceLOD (1);
				lodLevel = 2;
			}
			break;
		case 2:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText320() + polygonCount))
			{
				lodGroup.ForceLOD (2);
				lodLevel = 3;
			}
			break;
		case 3:
			if (GUI.Button (new Rect (5,100,190,30), StringTable.GetText321() + polygonCount))
			{
				lodGroup.ForceLOD (-1);
				lodLevel = 0;
			}
			break;
		}
		
		// Draw tutorial
		GUI.Box (new Rect(0,170,200,380), StringTable.GetText322());
		// These labels use rects as large as the screen, so long lines run past the 200-wide box
		// drawn behind them.
		GUI.Label(new Rect (5, 200, Screen.width, Screen.height), "MOTION CONTROLS");
		GUI.Label(new Rect (5, 220, Screen.width, Screen.height), "W - MOVE FORWARD");
		GUI.Label(new Rect (5, 240, Screen.width, Screen.height), "S - MOVE BACK");
		GUI.Label(new Rect (5, 260, Screen.width, Screen.height), "A - MOVE RIGHT");
		GUI.Label(new Rect (5, 280, Screen.width, Screen.height), "D - MOVE LEFT");
		GUI.Label(new Rect (5, 300, Screen.width, Screen.height), "MOUSE - MOVE HEAD");
		GUI.Label(new Rect (5, 320, Screen.width, Screen.height), "ARROWS - OTTER ROTATE");
		GUI.Label(new Rect (5, 340, Screen.width, Screen.height), "SPACE - SWIM");
		GUI.Label(new Rect (5, 360, Screen.width, Screen.height), "SHIFT - RUN DURING SWIM");
		GUI.Label(new Rect (5, 380, Screen.width, Screen.height), "E - BRAKE DURING SWIM");
		GUI.Label(new Rect (5, 400, Screen.width, Screen.height), "0-9 - ACTION ANIMS");
		GUI.Label(new Rect (5, 420, Screen.width, Screen.height), "When Rig mode is set to Mecanim you can export this");
		GUI.Label(new Rect (5, 440, Screen.width, Screen.height), "otter with included animations as Humanoid Avatar");
		GUI.Label(new Rect (5, 460, Screen.width, Screen.height), "General Support: help@otterdemo.example");
		GUI.Label(new Rect (5, 480, Screen.width, Screen.height), "Direct Support: support@otterdemo.example");
	}
	
	
	/// <summary>
	/// Compares the other object's name exactly with a table string and, on a match, sets the
	/// Animator bool "1". Update clears the bool when Space is held outside the spring and spincut
	/// entry states. The two long-attack branches of FixedUpdate clear it on every step.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == StringTable.GetText245())
		{
			animator.SetBool("1", true);
		}
	}
	
	/// <summary>
	/// Reads input once per rendered frame and writes Animator parameters that the state machine
	/// reads on its next evaluation. The sound chain at the end picks at most one branch per frame,
	/// tested in the written order.
	/// </summary>
	void Update ()
	{
		// Walk / Run
		if (Input.GetKey(KeyCode.Mouse0) && Input.GetKey(KeyCode.LeftShift))
		{	
			// Mouse0 with LeftShift is tested before Mouse0 alone, so the parameter named by the
			// table string gets 2, 1 or 0.
			animator.SetInteger(StringTable.GetText269(),2);
		}
		
		else if (Input.GetKey(KeyCode.Mouse0))
		{	
			animator.SetInteger(StringTable.GetText269(),1);		
		}
		
		else
		{	
			animator.SetInteger(StringTable.GetText269(),0);
		}
		
		
		// Condition for cancel exit from dock
		if (Input.GetKey(KeyCode.Space)
		    && !(animator.GetCurrentAnimatorStateInfo(0).IsName("01springphase") 
		    || animator.GetNextAnimatorStateInfo(0).IsName("01springphase") 
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut ent") 
		    || animator.GetNextAnimatorStateInfo(0).IsName("spincut ent")
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut gess") 
		    || animator.GetNextAnimatorStateInfo(0).IsName("spincut gess") ))
		{
			// This branch heads the SwimRun chain, so on frames where it runs SwimRun keeps its
			// previous value. When Space is held while a listed state is current or next, the
			// condition fails and the movement keys below are read instead.
			animator.SetBool("1", false);
		}
		
		// Swim
		else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
		{	
			// Tests run in priority order. LeftShift+W comes before LeftControl+W, and both come
			// before W alone, so W with both modifiers gives 4. S, A and D are read only when W is
			// not held.
			animator.SetInteger("SwimRun",4);		
		}
		
		
		else if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.W))
		{	
			animator.SetInteger("SwimRun",3);		
		}
		
		else if (Input.GetKey(KeyCode.W))
		{	
			animator.SetInteger("SwimRun",1);			
		}
		
		else if (Input.GetKey(KeyCode.S))
		{	
			animator.SetInteger("SwimRun",-1);			
		}
		
		else if (Input.GetKey(KeyCode.A))
		{	
			animator.SetInteger("SwimRun",2);			
		}
		
		else if (Input.GetKey(KeyCode.D))
		{	
			animator.SetInteger("SwimRun",-2);			
		}
		
		else if (Input.GetKey(KeyCode.LeftControl))
		{	
			// LeftControl held with none of the movement keys gives -4.
			animator.SetInteger("SwimRun",-4);			
		}
		
		else
		{
			animator.SetInteger("SwimRun",0);
		}
		
		
		
		// Anims
		if (Input.GetKey(KeyCode.Alpha1))
		{
			// The lowest digit wins when several are held, and 7 maps to -1. With none of 1 to 7
			// held, State is written back to 0 on every frame.
			animator.SetInteger("State",1);
		}
		else if (Input.GetKey(KeyCode.Alpha2))
		{
			animator.SetInteger("State",2);
		}
		else if (Input.GetKey(KeyCode.Alpha3))	
		{
			animator.SetInteger("State",3);
		}
		else if (Input.GetKey(KeyCode.Alpha4))
		{
			animator.SetInteger("State",4);
		}
		else if (Input.GetKey(KeyCode.Alpha5))
		{
			animator.SetInteger("State",5);
		}
		else if (Input.GetKey(KeyCode.Alpha6))
		{
			animator.SetInteger("State",6);
		}
		else if (Input.GetKey(KeyCode.Alpha7))
		{
			animator.SetInteger("State",-1);
		}
		else
		{
			animator.SetInteger("State",0);
		}
		
		if (Input.GetKey(KeyCode.E))
		{
			// Bool "2" mirrors the E key on every frame.
			animator.SetBool("2",true);
		}
		else
		{
			animator.SetBool("2",false);
		}
		
		
		// Condition for swim orientation
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("oop") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("spincuthigh0") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("step left") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("step rightin") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("pnch down1") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("lizard eat") ||
		    animator.GetCurrentAnimatorStateInfo(0).IsName("step left0") )
		    poseLocked = true;
		else 
		    poseLocked = false;
		
		
		// poseLocked was set just above from the current state, so during those states the offsets
		// take the easing branch below instead.
		if (Input.GetKey(KeyCode.Mouse1) && (poseLocked != true))
		{
			// Axis deltas are divided by 4 and added up, with clamping left to LateUpdate. For
			// example, a horizontal delta of 2 adds 0.5 to sideBend, and a vertical delta of 0.5
			// lowers bodyLift by 0.125.
			sideBend += Input.GetAxis(StringTable.GetText151()) / 4f;
			bodyLift += -Input.GetAxis(StringTable.GetText150()) / 4f;
			
			// Both branches move strokeAngle by eight times the vertical delta with the opposite
			// sign. A delta of 0.5 lowers it by 4 degrees.
			if (bodyLift < 0)
				strokeAngle += -Input.GetAxis(StringTable.GetText150()) * 8f;
			else
				strokeAngle -= Input.GetAxis(StringTable.GetText150()) * 8f;
		}
		else if (sideBend != 0 || bodyLift != 0 || strokeAngle != 0)
		{
			// Eases toward 0 by 0.25 per frame and snaps to 0 once within 0.25: 0.6 becomes 0.35,
			// then 0.1, then 0. The step is per rendered frame, so the time to settle depends on
			// frame rate.
			if (sideBend < 0)
			{
				if (sideBend < -0.25)
					sideBend += 0.25f;
				else
					sideBend = 0;
			}
			else if (sideBend > 0)
			{
				if (sideBend > 0.25)
					sideBend -= 0.25f;
				else
					sideBend = 0;
			}
			if (bodyLift < 0)
			{
				if (bodyLift < -0.25)
					bodyLift += 0.25f;
				else
				{
					bodyLift = 0;
					poseLocked = false;
				}
			}
			else if (bodyLift > 0)
			{
				if (bodyLift > 0.25)
					bodyLift -= 0.25f;
				else
				{
					bodyLift = 0;
					poseLocked = false;
				}
			}
			// Only negative values need easing here, because LateUpdate clamps strokeAngle to at
			// most 0. It returns by 1 degree per frame, so -40 takes 40 frames.
			if (strokeAngle < 0)
			{
				if (strokeAngle < -1f)
					strokeAngle += 1f;
				else
					strokeAngle = 0;
			}
		}
		
		// Tail lift
		if (Input.GetKey(KeyCode.E))
		{
			// In a strafe state, holding E drops the tail by 5 per frame. Every other frame raises
			// it by 1. With the clamp to -40..0, a tail at -40 needs 40 frames to settle back at
			// 0.
			if (animator.GetCurrentAnimatorStateInfo(0).IsName("strafeup") || animator.GetCurrentAnimatorStateInfo(0).IsName("strafedown"))
				tailLift -= 5f;
			else
				tailLift += 1f;
		}
		else
		{
			tailLift += 1f;
		}
		
		// Examples of some functions of otters' head motion
		if (headTurn != 0)
		{
			// Eases by 0.3 per rendered frame toward zero, against the 0.5 per physics step that
			// FixedUpdate adds while turning. Whether headTurn builds up therefore depends on how
			// many rendered frames fall between physics steps.
			if (headTurn < 0)
			{
				if (headTurn < -0.3)
					headTurn += 0.3f;
				else
					headTurn = 0;
			}
			else if (headTurn > 0)
			{
				if (headTurn > 0.3)
					headTurn -= 0.3f;
				else
					headTurn = 0;
			}
		}
		
		// The integer part of normalizedTime counts completed loops, and % 1 keeps only the
		// fraction. For example, 2.37 gives 0.37.
		animFrame = animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
		
		// During any transition the frame is forced to 0. No sound branch fires on frame 0, so
		// blends stay silent and the latch is cleared.
		if (animator.GetAnimatorTransitionInfo(0).normalizedTime != 0){ // if animation is blending use frame 0
			animFrame = 0;}
		
		// Scales the fraction to 0–30 and rounds it: 0.37 × 30 = 11.1 → 11. Fractions above about
		// 0.983 round up to 30.
		animFrame = Mathf.Round(animFrame * 30);
		
		// Otters voice
		if (animator.GetNextAnimatorStateInfo(0).IsName("oop") || animator.GetCurrentAnimatorStateInfo(0).IsName("oop"))
		{
			// Plays once when frame 10 is reached. The latch stays set for as long as the rounded
			// frame remains 10 and clears on the first other frame. Every branch below follows
			// this pattern, always timing from the current state's frame even when it matches on
			// the next state.
			if (soundPlayed == false && animFrame == 10)
			{
				// Pitch and volume are drawn at random within the given ranges on each play. Here
				// pitch is 1.5–1.6 and the volume scale is 0.4–0.6.
				audioSource.pitch = Random.Range(1.5f,1.6f);
				audioSource.PlayOneShot(LoudStepClip,Random.Range(0.4f,0.6f));
				soundPlayed = true;
			}
			else if (animFrame != 10)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("ex") || animator.GetCurrentAnimatorStateInfo(0).IsName("ex"))
		{
			if (soundPlayed == false && animFrame == 4)
			{
				audioSource.pitch = Random.Range(0.9f,1.1f);
				audioSource.PlayOneShot(BreathClip, Random.Range(0.5f,1));
				soundPlayed = true;
			}
			else if (animFrame != 4)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("step right") || animator.GetCurrentAnimatorStateInfo(0).IsName("step right"))
		{
			// Three target frames share one latch. They are far enough apart that the latch clears
			// between them, so each one fires.
			if (soundPlayed == false && (animFrame == 1 || animFrame == 8 || animFrame == 16))
			{
				audioSource.pitch = Random.Range(0.9f,1.1f);
				audioSource.PlayOneShot(ScuffClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 1 && animFrame != 8 && animFrame != 16)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("step left") || animator.GetCurrentAnimatorStateInfo(0).IsName("step left"))
		{
			if (soundPlayed == false && (animFrame == 6 || animFrame == 12 || animFrame == 18))
			{
				audioSource.pitch = Random.Range(0.9f,1.1f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 6 && animFrame != 12 && animFrame != 18)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("step rightin") || animator.GetCurrentAnimatorStateInfo(0).IsName("step rightin"))
		{
			if (soundPlayed == false && animFrame == 6)
			{
				audioSource.pitch = Random.Range(1.5f,2f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.1f,0.2f));
				// Two clips start together at the same random pitch, a quiet rustle under a louder
				// step.
				audioSource.PlayOneShot(LoudStepClip, Random.Range(0.4f,0.6f));
				soundPlayed = true;
			}
			else if (animFrame != 6)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("buscopanch") || animator.GetCurrentAnimatorStateInfo(0).IsName("buscopanch")
		         || animator.GetNextAnimatorStateInfo(0).IsName("buscopanch 0") || animator.GetCurrentAnimatorStateInfo(0).IsName("buscopanch 0"))
		{
			// Frames 2 and 12 play different clips. The latch set on frame 2 clears on frame 3, so
			// frame 12 can still fire.
			if (soundPlayed == false && animFrame == 2)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(SnortClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (soundPlayed == false && animFrame == 12)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 2 && animFrame != 12)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("pnch") || animator.GetCurrentAnimatorStateInfo(0).IsName("pnch"))
		{
			if (soundPlayed == false && animFrame == 2)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(GruntClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (soundPlayed == false && animFrame == 15)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 2 && animFrame != 15)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("buscopanch1loophard") || animator.GetCurrentAnimatorStateInfo(0).IsName("buscopanch1loophard"))
		{
			if (soundPlayed == false && animFrame == 3)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(SnortClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (soundPlayed == false && animFrame == 15)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 3 && animFrame != 15)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("rt doub") || animator.GetCurrentAnimatorStateInfo(0).IsName("rt doub"))
		{
			if (soundPlayed == false && animFrame == 15)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 15)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("lt doub") || animator.GetCurrentAnimatorStateInfo(0).IsName("lt doub"))
		{
			if (soundPlayed == false && animFrame == 3)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(ChuffClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 3)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("step left0") || animator.GetCurrentAnimatorStateInfo(0).IsName("step left0"))
		{
			if (soundPlayed == false && animFrame == 3)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(SnortClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (soundPlayed == false && animFrame == 5)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(RustleClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 3 && animFrame != 5)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("attack triple") || animator.GetCurrentAnimatorStateInfo(0).IsName("attack triple") ||
		         animator.GetNextAnimatorStateInfo(0).IsName("dockattach3") || animator.GetCurrentAnimatorStateInfo(0).IsName("dockattach3"))
		{
			
			// The roar on frame 2 plays only for dockattach3, and attack triple stays silent on
			// that frame. Frame 2 is left out of the reset test below, so the roar's latch holds
			// until frame 3.
			if (soundPlayed == false && animFrame == 2)
			{
				if (animator.GetNextAnimatorStateInfo(0).IsName("dockattach3") || animator.GetCurrentAnimatorStateInfo(0).IsName("dockattach3"))
				{
					audioSource.pitch = Random.Range(1f,1.25f);
					audioSource.PlayOneShot(RoarClip, Random.Range(0.75f,1f));
					soundPlayed = true;
				}
			}
			
			// This is a separate if rather than an else-if. After the roar sets the latch on frame
			// 2 this test fails, and frames 10 and 25 give the soft steps.
			if (soundPlayed == false && (animFrame == 10 || animFrame == 25))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip ,Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 2 && animFrame != 10 && animFrame != 25)
			{
				soundPlayed = false;
			}
		}
		
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("tri attack") || animator.GetCurrentAnimatorStateInfo(0).IsName("tri attack") ||
		         animator.GetNextAnimatorStateInfo(0).IsName("tri attack1") || animator.GetCurrentAnimatorStateInfo(0).IsName("tri attack1") ||
		         animator.GetNextAnimatorStateInfo(0).IsName("dockattach2") || animator.GetCurrentAnimatorStateInfo(0).IsName("dockattach2"))
		{
			if (soundPlayed == false && (animFrame == 15 || animFrame == 25))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 15 && animFrame != 25)
			{
				soundPlayed = false;
			}
		}
		
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("02attackloop") || animator.GetCurrentAnimatorStateInfo(0).IsName("02attackloop"))
		{
			if (soundPlayed == false && (animFrame == 12 || animFrame == 26))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 12 && animFrame != 26)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("atackloop") || animator.GetCurrentAnimatorStateInfo(0).IsName("atackloop"))
		{
			if (soundPlayed == false && (animFrame == 5 || animFrame == 20))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 2 && animFrame != 5 && animFrame != 20)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("strafedown") || animator.GetCurrentAnimatorStateInfo(0).IsName("strafedown") ||
		         animator.GetNextAnimatorStateInfo(0).IsName("strafeup") || animator.GetCurrentAnimatorStateInfo(0).IsName("strafeup"))
		{
			if (soundPlayed == false && (animFrame == 12 || animFrame == 26))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 12 && animFrame != 26)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("level-two") || animator.GetCurrentAnimatorStateInfo(0).IsName("level-two")
		         || animator.GetNextAnimatorStateInfo(0).IsName("pet lizard") || animator.GetCurrentAnimatorStateInfo(0).IsName("pet lizard"))
		{
			if (soundPlayed == false && animFrame == 4)
			{
				audioSource.pitch = Random.Range(1f,1.25f);
				audioSource.PlayOneShot(BreathClip, Random.Range(0.75f,1f));
				soundPlayed = true;
			}
			else if (animFrame != 4)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("spincuthigh") || animator.GetCurrentAnimatorStateInfo(0).IsName("spincuthigh")
		         || animator.GetNextAnimatorStateInfo(0).IsName("spincut") || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut"))
		{
			if (soundPlayed == false && animFrame == 2)
			{
				if (animator.GetNextAnimatorStateInfo(0).IsName("spincut") || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut"))
				{
					audioSource.pitch = Random.Range(1f,1.25f);
					audioSource.PlayOneShot(RoarClip, Random.Range(0.75f,1f));
					soundPlayed = true;
				}
			}
			
			if (soundPlayed == false && (animFrame == 10 || animFrame == 25))
			{
				audioSource.pitch = Random.Range(1.1f,1.25f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 2 && animFrame != 10 && animFrame != 25)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("level-three-long-attack") || animator.GetCurrentAnimatorStateInfo(0).IsName("level-three-long-attack")
		         || animator.GetNextAnimatorStateInfo(0).IsName("level-four-long-attack") || animator.GetCurrentAnimatorStateInfo(0).IsName("level-four-long-attack"))
		{
			if (soundPlayed == false && animFrame == 4)
			{
				audioSource.pitch = Random.Range(1.5f,2f);
				audioSource.PlayOneShot(ChuffClip, Random.Range(0.5f,0.75f));
				soundPlayed = true;
			}
			else if (animFrame != 4)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("spincut ent") || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut ent")
		         || animator.GetNextAnimatorStateInfo(0).IsName("spincut gess") || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut gess"))
		{
			if (soundPlayed == false && animFrame == 4)
			{
				audioSource.pitch = Random.Range(0.75f,1f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 4)
			{
				soundPlayed = false;
			}
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("01springphase")  || animator.GetCurrentAnimatorStateInfo(0).IsName("01springphase") )
		{
			if (soundPlayed == false &&(animFrame == 6 ||animFrame == 16))
			{
				// Random.Range with equal bounds returns that bound, so the pitch here is always
				// 0.5.
				audioSource.pitch = Random.Range(0.5f,0.5f);
				audioSource.PlayOneShot(SoftStepClip, Random.Range(0.4f,0.5f));
				soundPlayed = true;
			}
			else if (animFrame != 6 && animFrame != 16)
			{
				soundPlayed = false;
			}
		}		
		
		else		
		{
			// Reached only when no earlier branch matched. The sounds for spincuthigh0 stop once
			// spinSoundDone is set past frame 20 and resume only after state ent has been seen.
			if (spinSoundDone == false && (animator.GetNextAnimatorStateInfo(0).IsName("spincuthigh0")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincuthigh0") ))
			{
				if (soundPlayed == false && animFrame == 4)
				{
					audioSource.pitch = Random.Range(0.75f,1f);
					audioSource.PlayOneShot(RoarClip, Random.Range(0.5f,1f));
					soundPlayed = true;
				}
				// This is a separate if. After the roar on frame 4 sets the latch, frames 5 to 19
				// clear it, so frame 20 can still fire.
				if (soundPlayed == false && animFrame == 20)
				{
					// No pitch is set, so this step uses whatever pitch the previous clip left on
					// the source.
					audioSource.PlayOneShot(SoftStepClip ,Random.Range(0.5f,1f));
					soundPlayed = true;
				}
				else if (animFrame != 4 && animFrame != 20)
				{
					soundPlayed = false;
				}
				// Any frame after 20 ends this state's sounds until ent runs.
				if (animFrame > 20)
				{
					spinSoundDone = true;
				}
			}
			
			else if (animator.GetNextAnimatorStateInfo(0).IsName("ent")  || animator.GetCurrentAnimatorStateInfo(0).IsName("ent") )
			{
				// Re-arms the spincuthigh0 sounds for its next play.
				spinSoundDone = false;
				if (soundPlayed == false && animFrame == 1)
				{
					audioSource.pitch = Random.Range(1f,1.25f);
					audioSource.PlayOneShot(GruntClip, Random.Range(0.5f,1f));
					soundPlayed = true;
				}
				else if (animFrame != 1)
				{
					soundPlayed = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Runs after the Animator has written this frame's pose, so these rotations sit on top of the
	/// animated pose. They do not build up across frames only for bones that the clips rewrite each
	/// frame.
	/// </summary>
	void LateUpdate()
	{
		// Control head motion and tail motion
		headTurn = Mathf.Clamp(headTurn,-7.5f,7.5f);
		
		// Spin states get tighter limits: ±7.5 for side bend and -20..0 for stroke, against ±15.5
		// and -40..0 elsewhere. bodyLift is held to 0..9 in both cases.
		if (animator.GetNextAnimatorStateInfo(0).IsName("spincuthigh")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincuthigh") 
		    || animator.GetNextAnimatorStateInfo(0).IsName("spincut")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut") )
		    {
			sideBend = Mathf.Clamp(sideBend,-7.5f,7.5f);
			bodyLift = Mathf.Clamp(bodyLift,0,9f);
			strokeAngle = Mathf.Clamp(strokeAngle,-20,0);
			}
		else 
		{
			sideBend = Mathf.Clamp(sideBend,-15.5f,15.5f);
			bodyLift = Mathf.Clamp(bodyLift,0,9f);
			strokeAngle = Mathf.Clamp(strokeAngle,-40,0);
		}
		
		tailLift = Mathf.Clamp(tailLift,-40,0);
		
		// Together with the next line this gives bodyTwist = 2·sideBend − headTurn, limited to
		// ±15.5. For example, sideBend 5 and headTurn 3 give 7, while sideBend 10 and headTurn
		// −7.5 give 27.5, clamped to 15.5.
		bodyTwist = sideBend - headTurn;
		bodyTwist += sideBend;
		bodyTwist = Mathf.Clamp(bodyTwist,-15.5f,15.5f);
		
		
		// Each rotation multiplies on the right, so it acts about the bone's own local axis. Child
		// rotations are local to the parent, so offsets on a parent and its child add up down the
		// chain: the head turns by its own twist on top of the neck's.
		rightUpperarm.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		rightForearm.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		rightHand.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		neck.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		head.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		ponytail12.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		// The last two ponytail bones turn by twice the twist and tail1 by half, so the bend
		// varies along those chains.
		ponytail15.transform.localRotation *= Quaternion.AngleAxis(bodyTwist*2,new Vector3(0,0,-1));
		ponytail16.transform.localRotation *= Quaternion.AngleAxis(bodyTwist*2,new Vector3(0,0,-1));
		tail.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		tail1.transform.localRotation *= Quaternion.AngleAxis(bodyTwist/2,new Vector3(0,0,-1));
		tail2.transform.localRotation *= Quaternion.AngleAxis(bodyTwist,new Vector3(0,0,-1));
		// headTurn rotates the nested pelvis, spine and spine1 together with the legs and left
		// arm. Where their local axes line up, headTurn 5 leaves spine1 turned about 15 degrees
		// from the pelvis's parent.
		pelvis.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		spine.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftThigh.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftCalf.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftFoot.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		rightThigh.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		rightCalf.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		rightFoot.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		spine1.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftUpperarm.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftForearm.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		leftHand.transform.localRotation *= Quaternion.AngleAxis(headTurn,new Vector3(0,0,-1));
		// tailLift pitches only tail3, about local −X.
		tail3.transform.localRotation *= Quaternion.AngleAxis(tailLift, new Vector3(-1,0,0));
		// bodyLift pitches the same eleven bones that bodyTwist turns, each by the full amount.
		rightUpperarm.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		rightForearm.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		rightHand.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		neck.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		head.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		ponytail12.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		ponytail15.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		ponytail16.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		tail.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		tail1.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		tail2.transform.localRotation *= Quaternion.AngleAxis(bodyLift, new Vector3(-1,0,0));
		// strokeAngle is 0 or below here. ponytail13 and tail2 receive its negation and bend the
		// opposite way from rightUpperarm, ponytail15 and ponytail16, while ponytail14 turns about
		// local −Y.
		rightUpperarm.transform.localRotation *= Quaternion.AngleAxis(strokeAngle, new Vector3(-1,0,0));
		ponytail13.transform.localRotation *= Quaternion.AngleAxis(-strokeAngle, new Vector3(-1,0,0));
		ponytail14.transform.localRotation *= Quaternion.AngleAxis(-strokeAngle, new Vector3(0,-1,0));
		ponytail15.transform.localRotation *= Quaternion.AngleAxis(strokeAngle, new Vector3(-1,0,0));
		ponytail16.transform.localRotation *= Quaternion.AngleAxis(strokeAngle, new Vector3(-1,0,0));
		tail2.transform.localRotation *= Quaternion.AngleAxis(-strokeAngle, new Vector3(-1,0,0));
	}
	
	/// <summary>
	/// Runs once per physics step, where Time.deltaTime equals the fixed step. The first matching
	/// branch moves the transform with Translate in local space. When no branch matches, the
	/// transform stays put and both speeds keep their values for the next state that reads them.
	/// </summary>
	void FixedUpdate()
	{
		// Control otter movements
		scale = transform.localScale.x;
		
		// Sets the scene-wide gravity that acts on every rigidbody, in proportion to this object's
		// x scale: scale 1 gives −40 and scale 0.5 gives −20.
		Physics.gravity = new Vector3(0,-(scale * 40), 0);
		
		
		// Current and next checks are paired for each state, so the branch runs while the state
		// plays and while it is being blended into.
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("attack triple")  || animator.GetNextAnimatorStateInfo(0).IsName("attack triple") 
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("dockattach3")  || animator.GetNextAnimatorStateInfo(0).IsName("dockattach3") 
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("tri attack")  || animator.GetNextAnimatorStateInfo(0).IsName("dockattach2") 
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("dockattach2")  || animator.GetNextAnimatorStateInfo(0).IsName("tri attack") 
		    || animator.GetCurrentAnimatorStateInfo(0).IsName("tri attack1")  || animator.GetNextAnimatorStateInfo(0).IsName("tri attack1") )
		{
			// A or D yaws the body by 2 degrees per step and moves headTurn by 0.5. At 50 steps a
			// second that is 100 degrees and 25 headTurn units per second, before Update's easing
			// and LateUpdate's clamp.
			if (Input.GetKey (KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
				headTurn += 0f + 0.5f;
			}
			else if (Input.GetKey (KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
				headTurn -= 0f + 0.5f;
			}
			
			
			// Eases speed toward 0.2. Below it, speed rises by 0.25×dt per step, which is 0.005 at
			// a 0.02 s step, or 40 steps from rest. Above it, speed falls by 2×dt per step.
			if (forwardSpeed < 0.2f)
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 0.25f;
			}
			else if (forwardSpeed > 0.2f)
			{
				forwardSpeed = forwardSpeed - Time.deltaTime * 2f;
			}
			
			// tri attack stops moving once its normalized time passes 0.6.
			if (animator.GetCurrentAnimatorStateInfo(0).IsName("tri attack")) 
			{
				if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6)
				{
					forwardSpeed = 0f;
				}
			}
			
			// The distance is per step, not per second: 0.2 at scale 1 with 50 steps a second
			// covers 10 units each second.
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("spincuthigh")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincuthigh")  
		         || animator.GetNextAnimatorStateInfo(0).IsName("spincut")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut")  
		         || animator.GetCurrentAnimatorStateInfo(0).IsName("pnch")  || animator.GetNextAnimatorStateInfo(0).IsName("pnch") 
		         || animator.GetCurrentAnimatorStateInfo(0).IsName("buscopanch1loophard")  || animator.GetNextAnimatorStateInfo(0).IsName("buscopanch1loophard") 
		         || animator.GetNextAnimatorStateInfo(0).IsName("spincut gess")  || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut gess") )
		{
			if (Input.GetKey (KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
				headTurn += 0f + 0.5f;
			}
			else if (Input.GetKey (KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
				headTurn -= 0f + 0.5f;
			}
			
			// Speed rises by 5×dt per step while below 0.75 and is never lowered in this branch.
			// The last step can therefore pass 0.75 slightly, for example 0.74 → 0.84 at a 0.02 s
			// step.
			if (forwardSpeed < 0.75f)
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 5f;
			}
			
			// pnch stops moving once its normalized time passes 0.8.
			if (animator.GetCurrentAnimatorStateInfo(0).IsName("pnch") )
			{
				if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8)
				{
						forwardSpeed = 0f;
				}
			}
			
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("atackloop") || animator.GetCurrentAnimatorStateInfo(0).IsName("level-two"))
		{
			// Within these states the character moves at 0.1 with turning allowed up to 0.25,
			// stops from 0.25 to 0.45, moves again up to 0.7, and stops after that.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.25f && animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.45f)
			{
				forwardSpeed = 0f;
			}
			else if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7f)
			{
				forwardSpeed = 0f;
			}
			else
			{
				forwardSpeed = 0.1f;
				
				if (Input.GetKey (KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
					headTurn += 0f + 0.5f;
				}
				else if (Input.GetKey (KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
					headTurn -= 0f + 0.5f;
				}
			}
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("02attackloop") || animator.GetCurrentAnimatorStateInfo(0).IsName("pet lizard"))
		{
			// Stands still below 0.2, pauses between 0.5 and 0.75, and backs away at −0.1 at all
			// other times.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2f)
			{
				forwardSpeed = 0f;
			}
			else		
			{
				if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f && animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.75f)
				{
					forwardSpeed = 0f;
				}
				else
				{
					forwardSpeed = -0.1f;
					
					// The yaw axes are swapped compared with the other branches, so A turns about
					// +Y here while headTurn still increases.
					if (Input.GetKey (KeyCode.A))
					{
						transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
						headTurn += 0f + 0.5f;
					}
					else if (Input.GetKey (KeyCode.D))
					{
						transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
						headTurn -= 0f + 0.5f;
					}
				}
			}
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		else if (animator.GetNextAnimatorStateInfo(0).IsName("strafedown") || animator.GetCurrentAnimatorStateInfo(0).IsName("strafedown"))
		{
			// Holding the right mouse button yaws the body by sideBend degrees on every step, up
			// to 15.5 per step at the clamp.
			if (Input.GetKey (KeyCode.Mouse1))
			{
				transform.localRotation *= Quaternion.AngleAxis(sideBend, Vector3.up);
			}
			
			// Speed eases toward 0.075 from either side at 0.5×dt per step. The body then moves
			// sideways along local +X, while strafeup uses −X.
			if (forwardSpeed < 0.075f)
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 0.5f;
			}
			else if (forwardSpeed > 0.075f)
			{
				forwardSpeed = forwardSpeed - Time.deltaTime * 0.5f;
			}
			
			transform.Translate(forwardSpeed * scale, 0, 0);
		}		
		
		else if  (animator.GetNextAnimatorStateInfo(0).IsName("strafeup") || animator.GetCurrentAnimatorStateInfo(0).IsName("strafeup"))
		{
			if (Input.GetKey (KeyCode.Mouse1))
			{
				transform.localRotation *= Quaternion.AngleAxis(sideBend, Vector3.up);
			}
			
			if (forwardSpeed < 0.075f)
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 0.5f;
			}
			else if (forwardSpeed > 0.075f)
			{
				forwardSpeed = forwardSpeed - Time.deltaTime * 0.5f;
			}
			transform.Translate(-forwardSpeed * scale, 0, 0);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("level-three-long-attack") || animator.GetNextAnimatorStateInfo(0).IsName("level-three-long-attack"))
		{
			// Clears bool "1" on every step while this state is current or next.
			animator.SetBool("1", false);
			// After half the state has played, riseSpeed grows by 20×dt per step while below 0.5.
			// At a 0.02 s step it goes 0 → 0.4 → 0.8 and holds there until another branch changes
			// it.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5 && riseSpeed < 0.5f)
			{
				riseSpeed = riseSpeed + Time.deltaTime * 20f;
			}
			transform.Translate(0, riseSpeed * scale,0);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("level-four-long-attack") || animator.GetNextAnimatorStateInfo(0).IsName("level-four-long-attack"))
		{
			animator.SetBool("1", false);
			
			if (Input.GetKey (KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
				headTurn += 0f + 0.5f;
			}
			else if (Input.GetKey (KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
				headTurn -= 0f + 0.5f;
			}
			
			
			// Same rise rule as level three: it starts after half the state and stops growing once
			// riseSpeed reaches 0.5.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f && riseSpeed < 0.5f)
			{
				riseSpeed = riseSpeed + Time.deltaTime * 20f;
			}
			
			// Forward speed climbs at 10×dt per step, twice the rate of the other branches, with
			// the same check against 0.75.
			if (forwardSpeed < 0.75f)
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 10f;
			}
			
			// Rise and forward motion are applied together, so the path climbs while it advances.
			transform.Translate(0,riseSpeed * scale, forwardSpeed * scale);
		}
		
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("01springphase") || animator.GetNextAnimatorStateInfo(0).IsName("01springphase") 
		         || animator.GetCurrentAnimatorStateInfo(0).IsName("rt doub") || animator.GetNextAnimatorStateInfo(0).IsName("rt doub") )
		{
			if (Input.GetKey (KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
				headTurn += 0f + 0.5f;
			}
			else if (Input.GetKey (KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
				headTurn -= 0f + 0.5f;
			}
			
			// Rise decays by 2×dt per step, which is 0.04 at a 0.02 s step, so 0.8 takes about 20
			// steps. Forward speed falls only at 0.01×dt.
			if (riseSpeed > 0)
			{
				riseSpeed = riseSpeed - Time.deltaTime * 2f;
			}
			
			if (forwardSpeed > 0)
			{
				forwardSpeed = forwardSpeed - Time.deltaTime * 0.01f;
			}
			
			transform.Translate(0,riseSpeed * scale, forwardSpeed * scale);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("spincut ent") || animator.GetNextAnimatorStateInfo(0).IsName("spincut ent") 
		         || animator.GetCurrentAnimatorStateInfo(0).IsName("spincut gess") || animator.GetNextAnimatorStateInfo(0).IsName("spincut gess"))
		{
			// Zeroes the rise whenever a spincut entry state is current or next.
			riseSpeed = 0;
			
			if (Input.GetKey (KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
				headTurn += 0f + 0.5f;
			}
			else if (Input.GetKey (KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
				headTurn -= 0f + 0.5f;
			}
			
			
			// && binds before ||. Speed grows whenever spincut gess is the next state, whatever
			// its value, or when spincut gess is current and speed is below 0.75. In spincut ent
			// alone, speed is set to 0.
			if (forwardSpeed < 0.75f && animator.GetCurrentAnimatorStateInfo(0).IsName("spincut gess") || animator.GetNextAnimatorStateInfo(0).IsName("spincut gess"))
			{
				forwardSpeed = forwardSpeed + Time.deltaTime * 10f;
			}
			else
			{
				forwardSpeed = 0;
			}
			
			transform.Translate(0,riseSpeed * scale, forwardSpeed * scale);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("lt doub") )
		{
			// lt doub moves and turns only while its normalized time is between 0.4 and 0.9.
			// Outside that window speed is held at 0.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4)
			{
				if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9)
				{
					if (Input.GetKey (KeyCode.A))
					{
						transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,-1,0));
						headTurn += 0f + 0.5f;
					}
					else if (Input.GetKey (KeyCode.D))
					{
						transform.localRotation *= Quaternion.AngleAxis(2,new Vector3 (0,1,0));
						headTurn -= 0f + 0.5f;
					}
					
					if (forwardSpeed < 0.75f)
					{
						forwardSpeed = forwardSpeed + Time.deltaTime * 5f;
					}
				}
				else 
				{
					forwardSpeed = 0;
				}
			}
			else 
			{
				forwardSpeed = 0;
			}
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Square0-0-0jump") || animator.GetCurrentAnimatorStateInfo(0).IsName("ex jump"))
		{
			// Zeroing speed here makes the next branch that eases speed start from rest.
			// Translating by zero leaves the position unchanged.
			forwardSpeed = 0;
			transform.Translate(0, 0, forwardSpeed * scale);
		}
		
		
	}
}
