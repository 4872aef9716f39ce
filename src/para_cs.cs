/*
 * Drives an animated character from input: Update maps keys to Animator parameters, eases the
 * mouse-driven offsets RotX and RotZ and the lean value charSpeed back toward zero, and plays
 * one-shot sounds on set frames of named Emote states. FixedUpdate reads the same Animator states
 * to turn and translate the transform, adding to or taking from charSpeed while A or D is held.
 * LateUpdate then clamps these shared values and adds them as extra local rotations on the bones
 * found in Awake. OnGUI cycles body and face textures, steps through forced LOD levels while
 * showing a triangle count, and draws key help text.
 */
using UnityEngine;
using App.Strings;

public class para_cs : MonoBehaviour {

/// <summary>
/// The lean bones get a local Z rotation of +charSpeed in LateUpdate; by the paths in Awake they
/// are the ring finger tips of both hands and the left pointer tip.
/// </summary>
private Transform leanBone1;
private Transform leanBone2;
private Transform leanBone3;
/// <summary>
/// The look bones get the RotZ and kdvrRot offsets in LateUpdate; by the paths in Awake they are
/// thumb, middle and pointer finger tips.
/// </summary>
private Transform lookBone1;
private Transform lookBone2;
private Transform lookBone3;
private Transform lookBone4;
private Transform lookBone5;
/// <summary>
/// The counter bones get a local Z rotation of -charSpeed, opposite to the lean bones; counterBone4
/// and 5 are the pinky tips, and the rest come from StringTable paths.
/// </summary>
private Transform counterBone1;
private Transform counterBone2;
private Transform counterBone3;
private Transform counterBone4;
private Transform counterBone5;
private Transform counterBone6;
private Transform counterBone7;
private Transform counterBone8;
private Transform counterBone9;

/// <summary>
/// Offsets built from mouse motion while the right button is held; Update decays them toward zero
/// and LateUpdate clamps RotX to ±25 and RotZ to -15..20.
/// </summary>
private float RotZ = 0;
private float RotX = 0;
/// <summary>
/// Lean amount shared across the frame loop: FixedUpdate moves it by ±0.25 per step while turning,
/// Update decays it by 0.1 per frame, and LateUpdate clamps it to ±10 before use.
/// </summary>
private float charSpeed = 0.0f;
private float charStopT = 0.0f;
/// <summary>
/// Yaw offset for the look bones: RotX minus charSpeed, clamped to ±25 in LateUpdate.
/// </summary>
private float kdvrRot = 0.0f;
/// <summary>
/// Per-physics-step translation distance, before scaling by charScale; it keeps its value between
/// FixedUpdate branches, so each branch eases it from wherever the last one left it.
/// </summary>
private float charMove = 0.0f;
/// <summary>
/// Position in the current loop of the Animator state, rounded to a frame index from 0 to 30.
/// </summary>
private float normTime = 0.0f;
private float charScale = 0.0f;

/// <summary>
/// Set each frame from the Animator state and read on the next frame to block mouse offset input
/// during those states.
/// </summary>
private bool moveF = false;
/// <summary>
/// Latch shared by all sound branches, so a clip plays only once while normTime stays on a target
/// frame and is released when normTime moves off it.
/// </summary>
private bool animF = false;
/// <summary>
/// Once set past frame 25 of a W or S jump-out state, it mutes that jump-out sound branch until an
/// A or D jump-out state clears it.
/// </summary>
private bool jumpF = false;

/// <summary>
/// Index into PrimaryTextures; the body button cycles it through 0, 1, 2.
/// </summary>
private int bodyNum = 0;
private int faceNum = 0;
/// <summary>
/// Which LOD button is shown next; it cycles 0 to 3, and each press forces one level and moves on.
/// </summary>
private int LODNum = 0;

/// <summary>
/// Last triangle-count text; it stays unchanged when none of the first three meshes is visible.
/// </summary>
private string polyNum;

	private Animator characterAnim;
	private AudioSource sd;
	private LODGroup lodGroup;
	private SkinnedMeshRenderer[] s_mesh;
	/// <summary>
	/// PrimaryTextures needs at least 3 entries and SecondaryTextures at least 16, matching the
	/// index ranges the OnGUI buttons cycle through.
	/// </summary>
	public Texture[] PrimaryTextures, SecondaryTextures;

	public AudioClip StepClipA, GruntClip, StepClipB, HitClipA, JumpClip;
	public AudioClip HitClipB, SlideClip, FallClip, LandClip;

/// <summary>
/// Looks up the bones by hierarchy path and caches components; every bone path must exist, since
/// LateUpdate uses each result without a null check.
/// </summary>
void Awake()
{

lookBone1	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_l_clavicle/para_l_upperarm/para_l_forearm/para_l_hand/para_l_hand_thumb1/para_l_hand_thumb2/para_l_hand_thumb3");
lookBone2	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_thumb1/para_r_hand_thumb2/para_r_hand_thumb3");
lookBone3	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_middle1/para_r_hand_middle2/para_r_hand_middle3");
lookBone4	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_l_clavicle/para_l_upperarm/para_l_forearm/para_l_hand/para_l_hand_middle1/para_l_hand_middle2/para_l_hand_middle3");
lookBone5	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_pointer1/para_r_hand_pointer2/para_r_hand_pointer3");
leanBone3	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_l_clavicle/para_l_upperarm/para_l_forearm/para_l_hand/para_l_hand_pointer1/para_l_hand_pointer2/para_l_hand_pointer3");
leanBone1	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_ring1/para_r_hand_ring2/para_r_hand_ring3");
leanBone2	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_l_clavicle/para_l_upperarm/para_l_forearm/para_l_hand/para_l_hand_ring1/para_l_hand_ring2/para_l_hand_ring3");
counterBone5	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_r_clavicle/para_r_upperarm/para_r_forearm/para_r_hand/para_r_hand_pinky1/para_r_hand_pinky2/para_r_hand_pinky3");
counterBone4	= transform.Find("para/para_root/para_pelvis/para_spine01/para_spine02/para_spine03/para_l_clavicle/para_l_upperarm/para_l_forearm/para_l_hand/para_l_hand_pinky1/para_l_hand_pinky2/para_l_hand_pinky3");
// These paths come from StringTable and are used as returned.
counterBone1	= transform.Find(StringTable.GetText699());
counterBone2	= transform.Find(StringTable.GetText700());
counterBone3	= transform.Find(StringTable.GetText701());
counterBone6	= transform.Find(StringTable.GetText704());
counterBone7	= transform.Find(StringTable.GetText705());
counterBone8	= transform.Find(StringTable.GetText706());
counterBone9	= transform.Find(StringTable.GetText707());

// The Animator, AudioSource and LODGroup must be on this same GameObject; Update, OnGUI and
// FixedUpdate use them without checks.
characterAnim	= GetComponent<Animator>();
sd				= GetComponent<AudioSource>();
lodGroup		= GetComponent<LODGroup>();

// OnGUI indexes entries 0 to 2, so at least three skinned meshes must be under this object.
s_mesh	= GetComponentsInChildren<SkinnedMeshRenderer>();

}

/// <summary>
/// Immediate-mode GUI, so every button test and label draw repeats on each GUI event.
/// </summary>
void OnGUI()
{

if (GUI.Button(new Rect(5, 40, 40, 20), "바  디")) {
	// Wraps after 2, giving the order 0, 1, 2, 0.
	if (bodyNum != 2) {
		bodyNum++;	
	} else {
		bodyNum = 0;
	}
	// Reading renderer.material gives each renderer its own material instance, so changing the
	// texture affects only these three renderers.
	s_mesh[0].material.mainTexture = PrimaryTextures[bodyNum];
	s_mesh[1].material.mainTexture = PrimaryTextures[bodyNum];
	s_mesh[2].material.mainTexture = PrimaryTextures[bodyNum];
}
if (GUI.Button(new Rect(50, 40, 40, 20), "표  정")) {
	// Wraps after 15, so faceNum runs 0 to 15 and then back to 0.
	if (faceNum != 15) {
		faceNum++;	
	} else {
		faceNum = 0;
	}
	// The face texture goes on the second material slot of each mesh, so each of the three
	// renderers needs at least two materials.
	s_mesh[0].materials[1].mainTexture = SecondaryTextures[faceNum];
	s_mesh[1].materials[1].mainTexture = SecondaryTextures[faceNum];
	s_mesh[2].materials[1].mainTexture = SecondaryTextures[faceNum];
} 

// Shows the triangle count of the first visible mesh in order 0, 1, 2; the triangle index list
// holds three indices per triangle, so 3000 indices give 1000.
if (s_mesh[0].isVisible) {
	polyNum = (s_mesh[0].sharedMesh.triangles.Length / 3) + " 폴리건";
} else if (s_mesh[1].isVisible) {
	polyNum = (s_mesh[1].sharedMesh.triangles.Length / 3) + " 폴리건";
} else if (s_mesh[2].isVisible) {
	polyNum = (s_mesh[2].sharedMesh.triangles.Length / 3) + " 폴리건";
}

// Each case draws one button; pressing it forces that level and moves to the next case, so
// successive presses give LOD 0, 1, 2 and then automatic selection.
switch (LODNum) {

case 0:
	if (GUI.Button(new Rect(5, 100, 190, 30), "1단계 " + polyNum)) {
		lodGroup.ForceLOD(0);
		LODNum = 1;
	}
	break;
case 1:
	if (GUI.Button(new Rect(5, 100, 190, 30), "2단계 " + polyNum)) {
		lodGroup.ForceLOD(1);
		LODNum = 2;
	}
	break;
case 2:
	if (GUI.Button(new Rect(5, 100, 190, 30), "3단계 " + polyNum)) {
		lodGroup.ForceLOD(2);
		LODNum = 3;
	}
	break;
case 3:
	if (GUI.Button(new Rect(5, 100, 190, 30), "폴리건 줄이기(LOD)" + polyNum)) {
		// ForceLOD(-1) hands level selection back to the LODGroup.
		lodGroup.ForceLOD(-1);
		LODNum = 0;
	}
	break;

}

// Static help panel; the labels below only describe keys and do not affect input handling.
GUI.Box(new Rect(0, 170, 200, 380), "라이트스레이 이펙트\n예시스튜디오(2013)");
GUI.Label(new Rect(5, 200, Screen.width, Screen.height), "키보드 방향키 누르기(이동)");
GUI.Label(new Rect(5, 220, Screen.width, Screen.height), "왼쪽 Ctrl Key(걷기)");
GUI.Label(new Rect(5, 240, Screen.width, Screen.height), "A Key(왼쪽으로 돌기)");
GUI.Label(new Rect(5, 260, Screen.width, Screen.height), "D Key(오른쪽으로 돌기)");
GUI.Label(new Rect(5, 280, Screen.width, Screen.height), "W Key(전진)");
GUI.Label(new Rect(5, 300, Screen.width, Screen.height), "S Key(후진)");
GUI.Label(new Rect(5, 320, Screen.width, Screen.height), "Space Key(점프)");
GUI.Label(new Rect(5, 340, Screen.width, Screen.height), "Backspace(엉거주춤)");
GUI.Label(new Rect(5, 360, Screen.width, Screen.height), "E Key(러닝 앞돌기)");
GUI.Label(new Rect(5, 380, Screen.width, Screen.height), "1 Key(HandsUp)");
GUI.Label(new Rect(5, 400, Screen.width, Screen.height), "2 Key(점프머리문지르기)");
GUI.Label(new Rect(5, 420, Screen.width, Screen.height), "3 Key(나누는방법에대해서)");
GUI.Label(new Rect(5, 440, Screen.width, Screen.height), "4 Key(인사하기)");

}

/// <summary>
/// Runs once per rendered frame: input first, then offset and lean decay, then the frame-based
/// sound triggers.
/// </summary>
void Update()
{

// Order sets priority: the first matching test wins, so W with A held gives 1 and A alone gives
// 10, and Space alone is reached only when W, S, A and D are all up.
if(Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W)) {
		characterAnim.SetInteger("moveNum", 2);
} else if(Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W)) {
		characterAnim.SetInteger("moveNum", 3);
} else if(Input.GetKey(KeyCode.W)) {
		characterAnim.SetInteger("moveNum", 1);
} else if(Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.S)) {
		characterAnim.SetInteger("moveNum", -2);
} else if(Input.GetKey(KeyCode.S)) {
		characterAnim.SetInteger("moveNum", -1);
} else if(Input.GetKey(KeyCode.A)) {
		characterAnim.SetInteger("moveNum", 10);
} else if(Input.GetKey(KeyCode.D)) {
		characterAnim.SetInteger("moveNum", -10);
} else if(Input.GetKey(KeyCode.Space)) {
		characterAnim.SetInteger("moveNum", 100);
} else {
	characterAnim.SetInteger("moveNum", 0);
}

// Both flags follow the held state each frame, being true only while the key is down.
if(Input.GetKey(KeyCode.Mouse0)) characterAnim.SetBool("squart", true); else characterAnim.SetBool("squart", false);

if(Input.GetKey(KeyCode.E)) characterAnim.SetBool("run_roll", true); else characterAnim.SetBool("run_roll", false);

// The lowest held number key wins; with 2 and 5 both held, idleP becomes 2.
if(Input.GetKey(KeyCode.Alpha1)) {
		characterAnim.SetInteger("idleP", 1);
} else if(Input.GetKey(KeyCode.Alpha2)) {
		characterAnim.SetInteger("idleP", 2);
} else if(Input.GetKey(KeyCode.Alpha3)) {
		characterAnim.SetInteger("idleP", 3);
} else if(Input.GetKey(KeyCode.Alpha4)) {
		characterAnim.SetInteger("idleP", 4);
} else if(Input.GetKey(KeyCode.Alpha5)) {
		characterAnim.SetInteger("idleP", 5);
} else if(Input.GetKey(KeyCode.Alpha6)) {
		characterAnim.SetInteger("idleP", 6);
} else {
	characterAnim.SetInteger("idleP", 0);
}

if(Input.GetKey(KeyCode.Mouse1) && !moveF) {
	RotX = RotX + Input.GetAxis("Mouse X") * 1.0f;
	RotZ = RotZ + Input.GetAxis("Mouse Y") * 1.0f;
} else if( RotX != 0 || RotZ != 0 ) {
	if(RotX < 0){
		if(RotX < -0.5f) {
			RotX = RotX + 0.5f;
		} else {
			RotX = 0.0f;
		}
	} else if(RotX > 0) {
		if(RotX > 0.5f) {
			RotX = RotX - 0.5f;
		} else {
			RotX = 0.0f;
		}
	}
if(RotZ < 0){

	if(RotZ < -0.5f) {
		RotZ = RotZ + 0.5f;
	} else {
		RotZ = 0.0f;
		// This clear lasts only until the state check below sets moveF again for the frame.
		moveF = false;
	}
	} else if(RotZ > 0) {
	if(RotZ > 0.5f) {
		RotZ = RotZ - 0.5f;
	} else {
		RotZ = 0.0f;
		moveF = false;
	}
} 
}

// Any of these states blocks the mouse offset input on the next frame.
if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Shakehand") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HeardStop2") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Heared") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HeardStop1") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talk") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallk") ) {
	moveF = true;
} else {
	moveF = false;
}

 // Reads back the moveNum set above; for every value except 1 and 3, charSpeed moves 0.1 toward
 // zero per frame and snaps within 0.1, so 0.35 gives 0.25, 0.15, 0.05, then 0.
 if (characterAnim.GetInteger("moveNum") != 1 && characterAnim.GetInteger("moveNum") != 3) {
 if (charSpeed !=0) {
	if (charSpeed < 0) {
		if(charSpeed < -0.1f) {
			charSpeed = charSpeed + 0.1f;
		} else {
			charSpeed = 0.0f;
		}
	} else if(charSpeed > 0) {
		if(charSpeed > 0.1f) {
			charSpeed = charSpeed - 0.1f;
		} else {
			charSpeed = 0.0f;
		}
	}
 }
}

// The fractional part gives progress within the current loop, so normalizedTime 2.34 gives 0.34.
normTime = characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
// During a transition normTime is forced to 0, which makes frame-0 triggers match for the whole
// blend.
if(characterAnim.GetAnimatorTransitionInfo(0).normalizedTime != 0) normTime = 0.0f;
// Scales progress to a 30-frame index: 0.34 × 30 = 10.2, which rounds to 10 and matches the
// frame-10 step below.
normTime = Mathf.Round(normTime * 30 );

if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit02") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Sit02") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talking") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Talking") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit04") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Sit04") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talk_Describing") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Talk_Describing") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_Left") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_Left") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_Right") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_Right") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_RightStop") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_RightStop") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_LeftStop") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_LeftStop") ) {

  // Plays StepClipA when the frame is 10 or 25, then holds the latch until the frame is neither,
  // so a frame that lasts several Updates plays only once.
  if(!animF) {
	if(normTime == 10 ||	//프레임 숫자
	   normTime == 25 ) {	//프레임 숫자
		// Pitch is a property of the shared AudioSource, so it is set just before each one-shot.
		sd.pitch = Random.Range(0.8f, 1.0f);
		sd.PlayOneShot(StepClipA, Random.Range(0.4f, 0.6f));

		animF = true;
	}
  } else if( normTime != 10 &&	//프레임 숫자
	   normTime != 25 ) {	//프레임 숫자
		animF = false;
   }

} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GreetingLeft") ) {
   
   // Here the latch is reset on any frame other than 4, so a miss on frame 4 releases it straight
   // away.
   if( normTime == 4  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(HitClipA, Random.Range(0.75f, 1.0f));

		animF = true;
	} else if( normTime != 4 ) {	//프레임 숫자
		animF = false;
   }
	
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Hi") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HandsUp") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Soum") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.thanks") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightstart") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightend") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftstart") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftend") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallking") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallk_Describing") ) {
  if( normTime == 15  &&	//프레임 숫자
	  animF == false) {
		sd.pitch = Random.Range(0.75f, 1.0f);
		sd.PlayOneShot(StepClipA, Random.Range(0.4f, 0.6f));
		animF = true;
    } else if( normTime != 15) { //프레임 숫자
		animF = false;
	}
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.run_forward") ||
		  characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.run_forward") ) {
  // Two triggers share one latch: SlideClip at frame 3, then StepClipA at 8 or 22. When frame 3
  // fires, the second test falls through to the release check, which keeps the latch while the
  // frame is still 3.
  if(!animF) {
	if(normTime == 3) {	//프레임 숫자
		sd.pitch = Random.Range(0.8f, 1.0f);
		sd.PlayOneShot(SlideClip, Random.Range(0.4f, 0.6f));
		
		animF = true;
    } 
  }
  if(!animF) {
	if(normTime == 8 ||	//프레임 숫자
	   normTime == 22) {	//프레임 숫자
		sd.pitch = Random.Range(0.8f, 1.0f);
		sd.PlayOneShot(StepClipA, Random.Range(0.4f, 0.6f));
		
		animF = true;
	}
  } else if(normTime != 3 &&	//프레임 숫자
		    normTime != 8 &&	//프레임 숫자
	   		normTime != 22) {	//프레임 숫자
		animF = false;
   }
   
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_W_in") ||
		  characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.jump_W_in")) {
  if( normTime == 3  &&	//프레임 숫자
	  animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(JumpClip, Random.Range(0.75f, 1.0f));
		animF = true;
    } else if( normTime != 3 ) { //프레임 숫자
		animF = false;
	}
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GroundHit")||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Fall") ||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_sitting") ||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_standup") ||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit01") ||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit03") ||
		  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GroundClap")) {
		
  // GroundClap alone adds a FallClip at frame 20; the grunt at frame 10 applies to every state in
  // this group, and frames 10 and 20 both keep the latch held.
  if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GroundClap") &&
	  normTime == 20  &&	//프레임 숫자
	  animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(FallClip, Random.Range(0.4f, 0.6f));
		animF = true;
    }
   
  if( normTime == 10  &&	//프레임 숫자
	  animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(GruntClip, Random.Range(0.4f, 0.6f));
		animF = true;
    } else if( normTime != 10 &&	//프레임 숫자
			   normTime != 20) { //프레임 숫자
		animF = false;
	}
	
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HaveStop")) {
	
  // Frame 0 is included, and because normTime is 0 for the whole of a transition, the latch limits
  // it to one FallClip per entry.
  if(!animF) {
	if(normTime ==  0 ||	//프레임 숫자
	   normTime == 10 ||	//프레임 숫자
	   normTime == 20) {	//프레임 숫자
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(FallClip, Random.Range(0.4f, 0.6f));
		animF = true;
    } 
  } else if(normTime != 0 &&	//프레임 숫자
		normTime != 10 &&	//프레임 숫자
		   normTime != 20) { //프레임 숫자
		animF = false;
  }
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.TalkPointOut") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Oldman_Bow") ) {
	if( normTime == 5  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(JumpClip, Random.Range(0.75f, 1.0f));
		animF = true;
   } else if( normTime != 5 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.handDoun") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Good")) {
  if( normTime == 2  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(StepClipB, Random.Range(0.75f, 1.0f));
		animF = true;
   } else if( normTime != 2 ) {	//프레임 숫자
		animF = false;
	}
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Shakehand")) {
  if( normTime == 4  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(SlideClip, Random.Range(0.75f, 1.0f));
		animF = true;
   } else if( normTime != 4 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.recommendWay") ) {
  if( normTime == 5  &&	//프레임 숫자
	   animF == false) {
			sd.pitch = Random.Range(1.0f, 1.25f);
			sd.PlayOneShot(JumpClip, Random.Range(0.75f, 1.0f));
			animF = true;
   } else if( normTime != 5 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Salute") ) {
  if( normTime == 5  &&	//프레임 숫자
	   animF == false) {
			sd.pitch = Random.Range(1.0f, 1.25f);
			sd.PlayOneShot(HitClipA, Random.Range(0.75f, 1.0f));
			animF = true;
   } else if( normTime != 5 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Heared") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HeardStop1") ) {
  if( normTime == 2  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(HitClipB, Random.Range(0.75f, 1.0f));
		animF = true;
   } else if( normTime != 2 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talk") ||
		   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallk") ) {
  if( normTime == 3  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(SlideClip, Random.Range(0.4f, 0.6f));
		animF = true;
   } else if( normTime == 15  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(LandClip, Random.Range(0.4f, 0.6f));
		animF = true;
   } else if( normTime != 3 && normTime != 15 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HeardStop3") ) {
  if( normTime == 3  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(StepClipB, Random.Range(0.5f, 0.75f));
		animF = true;
   } else if( normTime != 3 ) {	//프레임 숫자
		animF = false;
	}
} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GreetingRight") ) {
  if( normTime == 3  &&	//프레임 숫자
	   animF == false) {
		sd.pitch = Random.Range(1.0f, 1.25f);
		sd.PlayOneShot(HitClipB, Random.Range(0.5f, 0.75f));
		animF = true;
   } else if( normTime != 3 ) {	//프레임 숫자
		animF = false;
	}
} else {
  // Used when no named state above matches: the W and S jump-out states sound at frames 5 and 25
  // while jumpF is clear.
  if( !jumpF &&
	  ( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_W_out") ||
	    characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_S_out") ) ) {
	if( normTime == 5  &&	//프레임 숫자
		animF == false) {
		sd.pitch = Random.Range(0.5f, 0.75f);
		sd.PlayOneShot(JumpClip, Random.Range(0.75f, 1.0f));
		animF = true;
   		} else if( normTime == 25  &&	//프레임 숫자
	   				animF == false) {
				sd.pitch = Random.Range(0.5f, 0.75f);
				sd.PlayOneShot(LandClip, Random.Range(0.75f, 1.0f));
				animF = true;
				} else if( normTime != 5 && normTime != 25  ) {	//프레임 숫자
					animF = false;
				}

			// After frame 25 this branch stays silent for W and S jump-outs until the A or D
			// branch clears jumpF.
			if(normTime >	25) { 	//프레임 숫자
  				jumpF = true;
  			}
	} else if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_A_out") ||
			   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_D_out")  ) {
				if( normTime == 5  &&	//프레임 숫자
					animF == false) {
						sd.pitch = Random.Range(0.75f, 1.25f);
						sd.PlayOneShot(HitClipB, Random.Range(0.75f, 1.0f));
						animF = true;
   					} else if( normTime != 5 ) {	//프레임 숫자
						animF = false;
						}
				// Cleared on every frame of an A or D jump-out, which re-enables the W and S
				// jump-out sounds.
				jumpF = false;
	}
 }

}

/// <summary>
/// Runs after animation has posed the skeleton for the frame, so the rotations below are added on
/// top of the animated pose.
/// </summary>
void LateUpdate()
{

// Limits charSpeed, charStopT, RotX and RotZ before they are used as angles in degrees.
charSpeed = Mathf.Clamp(charSpeed, -10.0f, 10.0f);
charStopT = Mathf.Clamp(charStopT, -20.0f, 0.0f);
RotX = Mathf.Clamp(RotX, -25.0f, 25.0f);
RotZ = Mathf.Clamp(RotZ, -15.0f, 20.0f);

	// Worked case: RotX 20 and charSpeed 8 give 12; RotX 20 and charSpeed -10 give 30, which
	// clamps to 25.
	kdvrRot = RotX;
	kdvrRot -= charSpeed; 
	kdvrRot = Mathf.Clamp(kdvrRot, -25.0f, 25.0f);
	
// In these states the look bones get only pitch and yaw; in all other states the same yaw amount
// is also applied on the Z axis.
if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talk") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallk") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_sitting") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HeardStop3") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightstart") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightend") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_standup") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GreetingRight") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftstart") ||
   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftend") ) {
        lookBone1.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, 0));
        lookBone2.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, 0));
      	lookBone3.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, 0));
        lookBone4.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, 0));
        lookBone5.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, 0));	
} else {
        lookBone1.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, -kdvrRot));
        lookBone2.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, -kdvrRot));
      	lookBone3.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, -kdvrRot));
        lookBone4.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, -kdvrRot));
        lookBone5.transform.localRotation	*= Quaternion.Euler(new Vector3(-RotZ, -kdvrRot, -kdvrRot));	
}
      	// Lean and counter bones roll in opposite directions by the same charSpeed, so charSpeed 5
      	// gives +5° on the lean bones and -5° on the counter bones.
      	leanBone1.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, charSpeed));
      	leanBone2.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, charSpeed));	
      	leanBone3.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, charSpeed));
      	counterBone1.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone2.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));	
      	counterBone3.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone4.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone5.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone6.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone7.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone8.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
      	counterBone9.transform.localRotation	*= Quaternion.Euler(new Vector3(0, 0, -charSpeed));
}

/// <summary>
/// Runs once per physics step; the first matching state group below sets turning and translation,
/// and when none matches there is no movement.
/// </summary>
void FixedUpdate()
{

	charScale = transform.localScale.x;
	// Physics.gravity is scene-wide, so this scales gravity for every rigidbody by this object's X
	// scale: 1 gives -40, and 0.5 gives -20.
	Physics.gravity = new Vector3(0, -charScale * 40, 0);
	
// Either the current or the next state may match, so movement starts as soon as a transition
// toward one of these states begins.
if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Hi") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Hi") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Soum") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Soum") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Sit04") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit04") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Sit02") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Sit02") ||
	characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.GreetingLeft") ||
	characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GreetingLeft") ) {
	if( characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Hi") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Soum")) {
		if(Input.GetKey(KeyCode.A)) {
			// In Hi and Soum, turning stops after 80% of the state's normalized time, but the lean
			// still builds while A or D is held.
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8) {
				transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, -1, 0)); 
			}
			charSpeed = charSpeed + 0.25f;
		} else if(Input.GetKey(KeyCode.D)) {
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8) {
				transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, 1, 0));
			}
			charSpeed = charSpeed - 0.25f;
		} 
	} else if(Input.GetKey(KeyCode.A)) {
		transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, -1, 0));
		charSpeed = charSpeed + 0.25f;
	} else if(Input.GetKey(KeyCode.D)) {
		transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, 1, 0));
		charSpeed = charSpeed - 0.25f;
	}
	
		// Moves charMove toward 0.09 by 0.5 × deltaTime each step; with a 0.02 s step that is 0.01
		// per step, reaching 0.09 from 0 in nine steps.
		if(charMove<0.09f) {
			charMove = charMove + Time.deltaTime*0.5f;
		} else if(charMove>0.09f) {
			charMove = charMove - Time.deltaTime*0.5f;
		}

	// Heading into GroundHit or Fall takes off an extra 0.6 × deltaTime per step, which slows the
	// forward drift.
	if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.GroundHit") ||
	   characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Fall")) {
		charMove = charMove - Time.deltaTime*0.6f;
	}
	// Translate moves in local space, so positive charMove moves the character along its own
	// forward Z axis.
	transform.Translate(0, 0, charMove * charScale);
} else if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.HandsUp") ||
			characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HandsUp") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.thanks") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.thanks") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Talk_Describing") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talk_Describing") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Talking") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Talking") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallk_Describing") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Tallking") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Tallking")
		) {
		
		// Same layout as the group above, except A and D turn the other way around Y and charMove
		// drifts negative, to about -0.05.
		if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.HandsUp") ||
	   characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.thanks")) {
		if(Input.GetKey(KeyCode.A)) {
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8) {
				transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, 1, 0));
			}
			charSpeed = charSpeed + 0.25f;
		} else if(Input.GetKey(KeyCode.D)) {
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8) {
				transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, -1, 0));
			}
			charSpeed = charSpeed - 0.25f;
		}
	} else if(Input.GetKey(KeyCode.A)) {
			transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, 1, 0));
			charSpeed = charSpeed + 0.25f;
	} else if(Input.GetKey(KeyCode.D)) {
			transform.localRotation *= Quaternion.AngleAxis(0.6f, new Vector3(0, -1, 0));
			charSpeed = charSpeed - 0.25f;
		}
		
		// Takes charMove down until it is -0.05 or below, then leaves it there, so the translation
		// below moves the character backward along local Z.
		if(charMove>-0.05f) {
			charMove = charMove - Time.deltaTime*0.5f;
		} 

	if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.GroundHit") ||
	   characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Fall")) {
		charMove = charMove + Time.deltaTime*0.6f;
	}
	transform.Translate(0, 0, charMove * charScale);
} else if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_Left") ||
			characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_Left") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_LeftStop") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_LeftStop")
		) {
		// Right mouse turns by RotX/32 degrees per step, so RotX 16 gives 0.5°; the lean moves the
		// opposite way to RotX's sign.
		if(Input.GetKey(KeyCode.Mouse1)) {
			transform.localRotation *= Quaternion.AngleAxis(RotX/32, new Vector3(0, 1, 0));
				if(RotX < 0) {
					charSpeed = charSpeed + 0.25f;
				} else
					charSpeed = charSpeed - 0.25f;
		}
		// Raises charMove until it reaches 0.04; it is never lowered here, so a larger
		// carried-over value is kept.
		if(charMove < 0.04f) {
			charMove = charMove + Time.deltaTime*0.5f;
		} 

		// Sideways move along local -X; the Translate_Right group below uses +X.
		transform.Translate(-charMove*charScale, 0, 0);
} else if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_Right") ||
			characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_Right") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.Translate_RightStop") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.Translate_RightStop")
		) {
		if(Input.GetKey(KeyCode.Mouse1)) {
			transform.localRotation *= Quaternion.AngleAxis(RotX/32, new Vector3(0, 1, 0));
				if(RotX < 0) {
					charSpeed = charSpeed + 0.25f;
				} else
					charSpeed = charSpeed - 0.25f;
		}
		if(charMove < 0.04f) {
			charMove = charMove + Time.deltaTime*0.5f;
		} 

		transform.Translate(charMove*charScale, 0, 0);
}
else if(characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.run_forward") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.run_forward") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.run_roll") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.run_roll") ||
		characterAnim.GetNextAnimatorStateInfo(0).IsName("Emote.jump_W_in") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.jump_W_in")) {
		// Running, rolling and jump entry turn faster, at 1.5° per step, and push charMove toward
		// 0.4 at 1.5 × deltaTime per step.
		if(Input.GetKey(KeyCode.A)) {
			transform.localRotation *= 	Quaternion.AngleAxis(1.5f, new Vector3(0, -1, 0));
			charSpeed = charSpeed + 0.25f;
		} else if(Input.GetKey(KeyCode.D)) {
			transform.localRotation *= 	Quaternion.AngleAxis(1.5f, new Vector3(0, 1, 0));
			charSpeed = charSpeed - 0.25f;
		}
			
		if(charMove < 0.4f) {
			charMove = charMove + Time.deltaTime*1.5f;
		} 
		transform.Translate(0, 0, charMove * charScale);
} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightstart") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftstart")) {
			if(Input.GetKey(KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis(0.5f, new Vector3(0, -1, 0));
			} else if(Input.GetKey(KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis(0.5f, new Vector3(0, 1, 0));
			}
				
			// Rises at 1.0 and falls at 2.0 × deltaTime toward 0.1, and is zeroed once the state
			// passes 80% of its normalized time.
			if(charMove < 0.1f) {
				charMove = charMove + Time.deltaTime*1.0f;
			}
			if(charMove > 0.1f) {
				charMove = charMove - Time.deltaTime*2.0f;
			}
			// Stops the forward creep at the end of the start clip.
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8) {
				charMove = 0;
			}
			transform.Translate(0, 0, charMove * charScale);
	} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_rightend") ||
		characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_leftend")) {
			if(Input.GetKey(KeyCode.A)) {
				transform.localRotation *= Quaternion.AngleAxis(0.5f, new Vector3(0, 1, 0));
			} else if(Input.GetKey(KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis(0.5f, new Vector3(0, -1, 0));
			}
				
			// Backward creep toward -0.05, held at zero during the first 20% of the end clip.
			if(charMove > -0.05f) {
				charMove = charMove - Time.deltaTime*1.0f;
			} 
			if(characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2) {
				charMove = 0;
			}
			transform.Translate(0, 0, charMove * charScale);
	} else if(characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.GroundHit") ||
			  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_sitting") ||
			  characterAnim.GetCurrentAnimatorStateInfo(0).IsName("Emote.squart_standup")) {
			// These states hold the character in place and clear any leftover charMove, so the
			// next moving state starts from zero.
			charMove = 0;
			transform.Translate(0, 0, charMove * charScale);
	}
}
}
