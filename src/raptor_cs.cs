/*
 * Drives a rigged creature from keyboard and mouse input through its Animator, its root transform
 * and direct bone offsets, and shows an on-screen panel for textures and level of detail. Awake
 * caches the bones and components that every later callback uses without null checks. Update
 * converts input into Animator parameters, accumulates the bend values MoveY, MoveZ, angle, Crouch
 * and TurnX, and plays sounds keyed to animation ticks. FixedUpdate moves and turns the root
 * according to the current or next Animator state and also adds to TurnX. LateUpdate clamps all
 * bend values and rotates the bones by them on top of the animated pose.
 */
using UnityEngine;
using System;
				
public class raptor_cs : MonoBehaviour {
	/// <summary>
	/// Bone references filled once in Awake from fixed hierarchy paths; LateUpdate dereferences
	/// them every frame, so a renamed bone breaks the whole bending pass.
	/// </summary>
	Transform Head;
	Transform Spine4;
	Transform Spine3;
	Transform Spine2;
	Transform Spine1;
	Transform Hip;
	Transform Tail1;
	Transform Tail2;
	Transform Tail3;
	Transform Tail4;
	Transform Tail5;
	Transform Tail6;
	Transform Tail7;
	Transform Tail8;
	Transform Tail9;
	Transform Tail10;
	Transform Tail11;
	Transform Tail12;
	Transform Tail13;
	Transform Tail14;
	Transform KneeFront;
	Transform CalfFront;
	Transform HindCalf;
	Transform HindFoot;
	Transform Thigh;
	Transform FrontFootthumb;
	/// <summary>
	/// MoveY, MoveZ and angle grow while the right mouse button is held in Update, decay back
	/// toward zero otherwise, and LateUpdate clamps them and applies them to the spine, tail and
	/// feet.
	/// </summary>
	float MoveY = 0f;
	float MoveZ = 0f;
	/// <summary>
	/// Head-and-tail sway in degrees: FixedUpdate adds or subtracts 0.5 per step while turning,
	/// Update decays it by 0.3 per frame, and LateUpdate clamps it to ±7.5.
	/// </summary>
	float TurnX = 0f;
	float angle = 0f;
	/// <summary>
	/// Hind-thigh bend that goes negative while E is held during Run2 or Run3 and creeps back to
	/// zero; LateUpdate keeps it within -40 to 0.
	/// </summary>
	float Crouch = 0f;
	/// <summary>
	/// Recomputed every LateUpdate from MoveY and TurnX, so it holds no state between frames.
	/// </summary>
	float Twist = 0f;
	/// <summary>
	/// Forward (or, in Run2 and Run3, sideways) distance per physics step before scaling; each
	/// FixedUpdate branch pushes it toward its own target.
	/// </summary>
	float Velocity = 0f;
	/// <summary>
	/// Vertical lift per physics step, raised during the jump states and lowered or zeroed by the
	/// attack branches.
	/// </summary>
	float Timer2 = 0f;
	/// <summary>
	/// Set each frame when the current state is a reaction or voice state; while true, the
	/// right-mouse bending input is ignored.
	/// </summary>
	bool book = false;
	/// <summary>
	/// Set once a Hit sequence passes tick 20 so the Hit sounds are skipped afterwards; only the
	/// Roarautoscare branch clears it again.
	/// </summary>
	bool voiced = false;
	/// <summary>
	/// One-shot latch for the tick sounds: set when a sound plays, cleared when the tick leaves the
	/// trigger values, so a tick that lasts several frames plays its sound once.
	/// </summary>
	bool burp = false;
	/// <summary>
	/// Position in the four-step level-of-detail cycle driven by the OnGUI button.
	/// </summary>
	int lodselect = 0;
	int skinselect = 0;
	int materialselect = 0;
	/// <summary>
	/// Triangle-count text for the first visible renderer, rebuilt in OnGUI; it keeps its last
	/// value while no renderer is visible.
	/// </summary>
	string polys;
	Animator anim;
	AudioSource audio1;
	LODGroup prime;
	SkinnedMeshRenderer[] skins;
	/// <summary>
	/// Indexed by skinselect (0 to 2), so it needs at least three entries.
	/// </summary>
	public Texture[] skinTextures;
	/// <summary>
	/// Indexed by materialselect (0 to 15), so it needs at least sixteen entries.
	/// </summary>
	public Texture[] detailTextures;
	public AudioClip roarClip;
	public AudioClip footstepClip;
	public AudioClip snarlClip;
	public AudioClip callClip;
	public AudioClip screechClip;
	public AudioClip chirpClip;
	public AudioClip hissClip;
	public AudioClip clickClip;
	public AudioClip stompClip;
	public AudioClip thudClip;
	// Use this for initialization
	void Awake () {
		// transform.Find returns null when a path does not match, and no caller checks for that.
		Head = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Neck/Head");
		Spine4 = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Spine3/Spine4");
		Spine3 = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Spine3");
		Spine2 = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2");
		Spine1 = transform.Find ("Bosch_Rigg/Hip/Spine1");
		Hip = transform.Find ("Bosch_Rigg/Hip");
		Tail1 = transform.Find ("Bosch_Rigg/Hip/Tail1");
		Tail2 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2");
		Tail3 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3");
		Tail4 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4");
		Tail5 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5");
		Tail6 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6");
		Tail7 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7");
		Tail8 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8");
		Tail9 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9");
		Tail10 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9/Tail10");
		Tail11 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9/Tail10/Tail11");
		Tail12 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9/Tail10/Tail11/Tail12");
		Tail13 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9/Tail10/Tail11/Tail12/Tail13");
		Tail14 = transform.Find ("Bosch_Rigg/Hip/Tail1/Tail2/Tail3/Tail4/Tail5/Tail6/Tail7/Tail8/Tail9/Tail10/Tail11/Tail12/Tail13/Tail14");
		KneeFront = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Spine3/Spine4/FrontThigh/KneeFront");
		CalfFront = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Spine3/Spine4/FrontThigh/KneeFront/FrontCalf");
		HindCalf = transform.Find ("Bosch_Rigg/Hip/HindThigh/HindCalf");
		HindFoot = transform.Find ("Bosch_Rigg/Hip/HindThigh/HindCalf/HindCalf001");
		Thigh = transform.Find ("Bosch_Rigg/Hip/HindThigh");
		FrontFootthumb = transform.Find ("Bosch_Rigg/Hip/Spine1/Spine2/Spine3/Spine4/FrontThigh/KneeFront/FrontCalf/CalfFront/FrontFootthumb");
		// The audio source, Animator and LOD group come from this object, while the renderers come
		// from the whole child hierarchy in the order Unity returns them.
		audio1 = GetComponent<AudioSource>();
		anim = GetComponent<Animator>();
		prime = GetComponent<LODGroup>();
		skins  = GetComponentsInChildren<SkinnedMeshRenderer>();
	}
	
	/// <summary>
	/// Runs for every GUI event, so both texture buttons and the LOD button act on clicks, while
	/// the polygon label and help text are redrawn on each call.
	/// </summary>
	void OnGUI () {
		if (GUI.Button(new Rect(5,40,40,20), "Skin"))
		{
			// Cycles 0, 1, 2, 0, and so on; the new index is applied to the first three skinned
			// renderers.
			if (skinselect != 2) {skinselect++;
				
			} else { skinselect=0;}
			// Renderer.material returns a per-renderer material instance, so the texture change
			// affects only this creature and not the shared asset.
			skins[0].material.mainTexture = skinTextures [skinselect];
			
			skins[1].material.mainTexture = skinTextures [skinselect];
			
			skins[2].material.mainTexture = skinTextures [skinselect];
		}
		if (GUI.Button(new Rect(50,40,40,20), "Mat."))
		{
			// Cycles through sixteen detail textures (0 to 15), writing into the second material
			// slot of each of the first three renderers, so each renderer needs at least two
			// materials.
			if (materialselect != 15) {materialselect++;
			} else { materialselect=0;}
			skins[0].materials[1].mainTexture = detailTextures [materialselect];
			
			skins[1].materials[1].mainTexture = detailTextures [materialselect];
			
			skins[2].materials[1].mainTexture = detailTextures [materialselect];
		}
		
		// Shows the triangle count of the first visible renderer, found by checking them in order;
		// the index count divided by three gives triangles, so 3,000 indices show as 1000 Polys.
		if(skins[0].isVisible){
			polys = ((skins[0].sharedMesh.triangles.Length/3)+" Polys");
		}
		else if(skins[1].isVisible){
			polys = ((skins[1].sharedMesh.triangles.Length/3)+" Polys");
		}
		else if(skins[2].isVisible){
			polys = ((skins[2].sharedMesh.triangles.Length/3)+" Polys");
		}
		// Each click forces the LOD named on the button and advances to the next label; the cycle
		// is 0, 1, 2, then ForceLOD(-1), which returns to automatic selection.
		switch (lodselect) {
			case 0:
			if (GUI.Button(new Rect(5,100,190,30), ("High Poly "+ polys))){
				prime.ForceLOD(0);
				lodselect = 1;
				}
			break;
			case 1:
			if (GUI.Button(new Rect(5,100,190,30), ("Mid Poly "+ polys))){
				prime.ForceLOD(1);
				lodselect = 2;
				}
			break;
			case 2:
			if (GUI.Button(new Rect(5,100,190,30), ("Low Poly "+ polys))){
				prime.ForceLOD(2);
				lodselect = 3;
				}
			break;
			case 3:
			if (GUI.Button(new Rect(5,100,190,30), ("Auto Poly "+ polys))){
				prime.ForceLOD(-1);
				lodselect = 0;
				}
			break;
		}
		// Static help panel; its text is only shown and has no effect on input handling.
		GUI.Box (new Rect(0,170,200,380), "Keyboard Physical Controller");
		GUI.Label(new Rect(5,200,Screen.width,Screen.height),
			("D - RawrxD (default look)"));
		GUI.Label(new Rect(5,220,Screen.width,Screen.height),
			("F - Gallop)"));
		GUI.Label(new Rect(5,240,Screen.width,Screen.height),
			("R - ShakeHead/Upset)"));
		GUI.Label(new Rect(5,260,Screen.width,Screen.height),
			("Esc - Terrified (End)"));
		GUI.Label(new Rect(5,280,Screen.width,Screen.height),
			("E - Puff+Burp)"));
		GUI.Label(new Rect(5,300,Screen.width,Screen.height),
			("-/\\/\\ Stomp in alignment/"));
		GUI.Label(new Rect(5,320,Screen.width,Screen.height),
			("Alt/\\+W toggles run on and off"));
		GUI.Label(new Rect(5,340,Screen.width,Screen.height),
			("swipe Shift pans side/side"));
		GUI.Label(new Rect(5,360,Screen.width,Screen.height),
			("swipe Up + W/\\+W = leap"));
		GUI.Label(new Rect(5,380,Screen.width,Screen.height),
			("WS (or ↑↓) controls move Forward,Back"));
		GUI.Label(new Rect(5,400,Screen.width,Screen.height),
			("AD (or ←→) Turns animal"));
		GUI.Label(new Rect(5,420,Screen.width,Screen.height),
			("123456,0 => various Emotes"));
		GUI.Label(new Rect(5,440,Screen.width,Screen.height),
			("QQ => Expressions (or ESC,P,U =>));"));
		GUI.Label(new Rect(5,460,Screen.width,Screen.height),
			("0 => Angry Anim"));
		GUI.Label(new Rect(5,480,Screen.width,Screen.height),
			("7 => Hatch Anim"));
	}
	/// <summary>
	/// Starts the Scared Animator state when this body collides with an object of one specific
	/// name; Space or the jump states clear the flag again.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name == "Baldi") {
		anim.SetBool("Scared",true);
		}
	}
	// Update is called once per frame
	void Update () {
		// Speed is 2 with left mouse and Shift held, 1 with left mouse alone, and 0 otherwise.
		if (Input.GetKey(KeyCode.Mouse0) && Input.GetKey(KeyCode.LeftShift)){
			anim.SetInteger("Speed",2);
		}
		else if (Input.GetKey(KeyCode.Mouse0)){
			anim.SetInteger("Speed",1);
		}
		else {
			anim.SetInteger("Speed",0);
		}
		// Space clears Scared only when no attack state is current or next on layer 0; while that
		// branch runs, Moveup keeps the value from the previous frame.
		if (Input.GetKey(KeyCode.Space)
			&& !anim.GetCurrentAnimatorStateInfo(0).IsName("Attack")
			&& !anim.GetNextAnimatorStateInfo(0).IsName("Attack")
			&& !anim.GetCurrentAnimatorStateInfo(0).IsName("Attackrun")
			&& !anim.GetNextAnimatorStateInfo(0).IsName("Attackrun")
			&& !anim.GetCurrentAnimatorStateInfo(0).IsName("Roarattack")
			&& !anim.GetNextAnimatorStateInfo(0).IsName("Roarattack")){
			anim.SetBool("Scared",false);
		}
		else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W)){
			anim.SetInteger("Moveup",4);
		}
		else if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.W)){
			anim.SetInteger("Moveup",3);
		}
		else if (Input.GetKey(KeyCode.W)){
			anim.SetInteger("Moveup",1);
		}
		else if (Input.GetKey(KeyCode.S)){
			anim.SetInteger("Moveup",-1);
		}
		else if (Input.GetKey(KeyCode.A)){
			anim.SetInteger("Moveup",2);
		}
		else if (Input.GetKey(KeyCode.D)){
			anim.SetInteger("Moveup",-2);
		}
		else if (Input.GetKey(KeyCode.LeftControl)){
			anim.SetInteger("Moveup",-4);
		}
		else {
			anim.SetInteger("Moveup",0);
		}
		// Number keys set Emote 1 to 6, key 7 sets -1, and releasing all of them resets it to 0 on
		// the same frame.
		if (Input.GetKey(KeyCode.Alpha1)){
			anim.SetInteger("Emote",1);
		}
		else if (Input.GetKey(KeyCode.Alpha2)){
			anim.SetInteger("Emote",2);
		}
		else if (Input.GetKey(KeyCode.Alpha3)){
			anim.SetInteger("Emote",3);
		}
		else if (Input.GetKey(KeyCode.Alpha4)){
			anim.SetInteger("Emote",4);
		}
		else if (Input.GetKey(KeyCode.Alpha5)){
			anim.SetInteger("Emote",5);
		}
		else if (Input.GetKey(KeyCode.Alpha6)){
			anim.SetInteger("Emote",6);
		}
		else if (Input.GetKey(KeyCode.Alpha7)){
			anim.SetInteger("Emote",-1);
		}
		else {
			anim.SetInteger("Emote",0);
		}
		if (Input.GetKey(KeyCode.E)){
			anim.SetBool("Fury",true);
		}
		else {
			anim.SetBool("Fury",false);
		}
		// book is recomputed every frame from the current layer-0 state, so it blocks bending only
		// while one of these states plays.
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("GotAttack")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Hit")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Mauling")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Roar")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Scared")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("ScaredIdle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Voice")){
			book = true;
		}else {book = false;}
		// While the right button is held, the axes add half their value to MoveY and MoveZ each
		// frame; both angle branches add -8 per unit of the Vertical axis, so a full up input (1)
		// changes angle by -8 per frame.
		if (Input.GetKey(KeyCode.Mouse1)&& ! book){
			MoveY += Input.GetAxis("Horizontal")*.5f;
			MoveZ += -Input.GetAxis("Vertical")*.5f;
			if(MoveZ < 0){
				angle = angle + (-Input.GetAxis("Vertical") * 8);}
			else{
				angle = angle + -(Input.GetAxis("Vertical") * 8);}
		}
		else if(MoveY != 0 || MoveZ != 0 || angle != 0){
			if(MoveY < 0){
				if(MoveY < -.25f){
					MoveY = MoveY + .25f;
				}else{ MoveY = 0;}
			} else if(MoveY > 0){
				if(MoveY > .25f){
					MoveY = MoveY - .25f;
				}else{ MoveY = 0;}
			}
			if(MoveZ < 0){
				if(MoveZ < -.25f){
					MoveZ = MoveZ + .25f;
				}	else{ MoveZ = 0;
					book = false;
				}
				} else if(MoveZ > 0){
				if(MoveZ > .25f){
					MoveZ = MoveZ - .25f;
				}	else{ MoveZ = 0;
					book = false;
				}
			}
			// Only negative angles decay, by 1 per frame; LateUpdate clamps angle to at most 0, so
			// positive values never reach the bones.
			if(angle < 0){
				if(angle < -1f){
					angle++;
				}else{ angle = 0;}
			}
		}
		// While E is held during Run2 or Run3, Crouch drops by 5 per frame; otherwise it rises by
		// 1, so after the clamp a full -40 takes 40 frames to return to 0.
		if (Input.GetKey(KeyCode.E) &&
			(anim.GetCurrentAnimatorStateInfo(0).IsName("Run3")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Run2"))){
			Crouch -= 5;
		}  else{Crouch++;}
		// Returns TurnX to zero in 0.3 steps, the same band-then-snap rule as MoveY: 1.0 becomes
		// 0.7, 0.4, 0.1 and then 0.
		if (TurnX != 0){
			if(TurnX < 0){
				if(TurnX < -.3f){
					TurnX = TurnX + .3f;
				}else{ TurnX = 0;}
			} else if(TurnX > 0){
				if(TurnX > .3f){
					TurnX = TurnX - .3f;
				}else{ TurnX = 0;}
			}
		}
		float AnimTime;
		// The fractional part of the layer-0 normalized time is the position within the current
		// loop; during a transition it is forced to 0 so no tick sound fires mid-blend.
		AnimTime = ( anim.GetCurrentAnimatorStateInfo(0).normalizedTime %1) ;
		if(anim.GetAnimatorTransitionInfo(0).normalizedTime != 0){
			AnimTime = 0;
		}
		// Scales the loop position to a tick from 0 to 30: a normalized time of 2.34 gives 0.34,
		// then 10.2, which rounds to tick 10.
		AnimTime = Mathf.Round(AnimTime*30);
		// Each branch matches one group of states, current or next, and plays its clip with a
		// random pitch and volume on chosen ticks; only the first matching group runs in a frame.
		if(anim.GetNextAnimatorStateInfo(0).IsName("GotAttack")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("GotAttack")){
			if(!burp && AnimTime == 10){
				audio1.pitch = UnityEngine.Random.Range(1.5f,1.6f);
				audio1.PlayOneShot(footstepClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if (AnimTime != 10){
				burp = false;
			}
		} else if(anim.GetNextAnimatorStateInfo(0).IsName("Attackdown")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Attackdown")||
			anim.GetNextAnimatorStateInfo(0).IsName("Attackdown1")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Attackdown1")||
			anim.GetNextAnimatorStateInfo(0).IsName("Attackdown2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Attackdown2")){
			if(!burp && AnimTime == 15){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(stompClip, UnityEngine.Random.Range(0.1f, 0.2f));
				burp = true;
			}else if (AnimTime != 15){
				burp = false;
			}
		} else if(anim.GetNextAnimatorStateInfo(0).IsName("AttackIdle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("AttackIdle")){
			if(!burp && AnimTime == 15){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(stompClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if (AnimTime != 15){
				burp = false;
			}
		} else if(anim.GetNextAnimatorStateInfo(0).IsName("Bite")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Bite")){
			if(!burp && AnimTime == 2){
				audio1.pitch = UnityEngine.Random.Range(.9f,1.1f);
				audio1.PlayOneShot(snarlClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if (AnimTime != 2){
				burp = false;
			}
		} else if(anim.GetNextAnimatorStateInfo(0).IsName("Biteup")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Biteup")){
			// Three trigger ticks share one latch; because the reset requires a tick outside all
			// three, a value held over several frames still plays only once.
			if(!burp && (AnimTime == 1 || AnimTime == 8 || AnimTime == 16)){
				audio1.pitch = UnityEngine.Random.Range(.9f,1.1f);
				audio1.PlayOneShot(clickClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if (AnimTime != 1 && AnimTime != 8 &&AnimTime != 16){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Mauling")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Mauling")){
			if(!burp && (AnimTime == 6 || AnimTime == 12 || AnimTime == 18)){
				audio1.pitch = UnityEngine.Random.Range(.9f,1.1f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if (AnimTime != 6 && AnimTime != 12 &&AnimTime != 18){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Roar")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Roar")){
			// Two clips start on the same tick and share the one pitch set just before them.
			if (!burp && AnimTime == 6){
				audio1.pitch = UnityEngine.Random.Range(1.5f,2f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(.1f,.2f));
				audio1.PlayOneShot(footstepClip, UnityEngine.Random.Range(.4f,.6f));
				burp = true;
			}else if (AnimTime != 6){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("StompIdle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("StompIdle")||
			anim.GetNextAnimatorStateInfo(0).IsName("StompIdle1")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("StompIdle1")){
			// Two ticks share the latch here: whichever trigger tick is reached plays its own
			// clip, and the latch is cleared on the frames in between.
			if(!burp && AnimTime == 2){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(screechClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(!burp && AnimTime == 12){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 2 && AnimTime != 12){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("RoarIdle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdle")){
			if(!burp && AnimTime == 2){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(chirpClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(!burp && AnimTime == 15){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 2 && AnimTime != 15){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("RoarIdleup")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdleup")){
			if(!burp && AnimTime == 3){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(screechClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(!burp && AnimTime == 15){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 3 && AnimTime != 15){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("RoarIdledown")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdledown")){
			if(!burp && AnimTime == 15){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 15){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Scaredtoidle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Scaredtoidle")){
			if(!burp && AnimTime == 3){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(hissClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 3){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Voice")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Voice")){
			if(!burp && AnimTime == 3){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(screechClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(!burp && AnimTime == 5){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(thudClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 3 && AnimTime != 5){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Walk")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Walk")||
			anim.GetNextAnimatorStateInfo(0).IsName("Walk1")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Walk1")){
			// Tick 2 plays the extra clip only in Walk1; in Walk the latch simply stays as it is
			// through tick 2, and both variants play the same clip at ticks 10 and 25.
			if(!burp && AnimTime == 2){
				if(anim.GetNextAnimatorStateInfo(0).IsName("Walk1")||
					anim.GetCurrentAnimatorStateInfo(0).IsName("Walk1")){
					audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
					audio1.PlayOneShot(callClip, UnityEngine.Random.Range(0.75f, 1f));
					burp = true;}
			}
			if(!burp && (AnimTime == 10 || AnimTime == 25)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime!= 2 && AnimTime != 10 && AnimTime != 25){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Run1")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Run1")||
			anim.GetNextAnimatorStateInfo(0).IsName("Run")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Run")||
			anim.GetNextAnimatorStateInfo(0).IsName("Walk2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Walk2")){
			if(!burp && (AnimTime == 15 || AnimTime == 25)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 15 && AnimTime != 25){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Scaredleft")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Scaredleft")){
			if(!burp && (AnimTime == 12 || AnimTime == 26)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 12 && AnimTime != 26){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("StompIdleright")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("StompIdleright")){
			if(!burp && (AnimTime == 5 || AnimTime == 20)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 2 && AnimTime != 5 && AnimTime != 20){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Run2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Run2")||
			anim.GetNextAnimatorStateInfo(0).IsName("Run3")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Run3")){
			if(!burp && (AnimTime == 12 || AnimTime == 26)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 12 && AnimTime != 26){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Voiceleft")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Voiceleft")||
			anim.GetNextAnimatorStateInfo(0).IsName("Voiceright")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Voiceright")){
			if(!burp && AnimTime == 4){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(snarlClip, UnityEngine.Random.Range(0.75f, 1f));
				burp = true;
			}else if(AnimTime != 4){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetNextAnimatorStateInfo(0).IsName("Stomp2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp2")){
			// Same layout as the Walk branch: tick 2 adds a clip only for Stomp2, and ticks 10 and
			// 25 play for both Stomp states.
			if(!burp && AnimTime == 2){
				if (anim.GetNextAnimatorStateInfo(0).IsName("Stomp2")||
					anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp2")){
					audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
					audio1.PlayOneShot(callClip, UnityEngine.Random.Range(0.75f, 1f));
					burp = true;}
			}
			if(!burp && (AnimTime == 10 || AnimTime == 25)){
				audio1.pitch = UnityEngine.Random.Range(1.1f,1.25f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 2 && AnimTime != 10 && AnimTime != 25){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Jumplaunch")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Jumplaunch")||
			anim.GetNextAnimatorStateInfo(0).IsName("JumpStill")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("JumpStill")){
			if(!burp && AnimTime == 4){
				audio1.pitch = UnityEngine.Random.Range(1.5f,2f);
				audio1.PlayOneShot(stompClip, UnityEngine.Random.Range(0.5f, 0.75f));
				burp = true;
			}else if(AnimTime != 4){
				burp = false;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Attackrun")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Attackrun")||
			anim.GetNextAnimatorStateInfo(0).IsName("Roarattack")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Roarattack")){
			if(!burp && AnimTime == 4){
				audio1.pitch = UnityEngine.Random.Range(.75f,1f);
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.4f, 0.6f));
				burp = true;
			}else if(AnimTime != 4){
				burp = false;
			}
		}else if (!voiced &&
			(anim.GetNextAnimatorStateInfo(0).IsName("Hit")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Hit"))){
			if(!burp && AnimTime == 4){
				audio1.pitch = UnityEngine.Random.Range(.75f,1f);
				audio1.PlayOneShot(callClip, UnityEngine.Random.Range(0.5f, 1f));
				burp = true;}
			if(!burp && AnimTime == 20){
				audio1.PlayOneShot(roarClip, UnityEngine.Random.Range(0.5f, 1f));
				burp = true;
			}else if(AnimTime != 4 && AnimTime != 20){
				burp = false;
			}
			// After tick 20 the Hit branch is switched off, so later frames fall through to the
			// branches below.
			if(AnimTime > 20){
				voiced = true;
			}
		}else if(anim.GetNextAnimatorStateInfo(0).IsName("Roarautoscare")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Roarautoscare")){
			voiced = false;
			if(!burp && AnimTime == 1){
				audio1.pitch = UnityEngine.Random.Range(1f,1.25f);
				audio1.PlayOneShot(chirpClip, UnityEngine.Random.Range(0.5f, 1f));
				burp = true;
			}else if(AnimTime != 1){
				burp = false;
			}
		}
	}
	/// <summary>
	/// Runs after the Animator has posed the skeleton for this frame, so each rotation here is
	/// applied on top of the animated pose.
	/// </summary>
	void LateUpdate () {
		TurnX = Mathf.Clamp(TurnX, -7.5f, 7.5f);
		// During Stomp and Stomp2, the side bend is limited to ±7.5 and the rear drop to -20, half
		// the limits used in other states.
		if(anim.GetNextAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetNextAnimatorStateInfo(0).IsName("Stomp2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp2")){
			MoveY = Mathf.Clamp(MoveY, -7.5f, 7.5f);
			MoveZ = Mathf.Clamp(MoveZ, 0f, 9f);
			angle = Mathf.Clamp(angle, -20f, 0f);
		}else {
			MoveY = Mathf.Clamp(MoveY, -15.5f, 15.5f);
			MoveZ = Mathf.Clamp(MoveZ, 0f, 9f);
			angle = Mathf.Clamp(angle, -40f, 0f);
		}
		Crouch = Mathf.Clamp(Crouch, -40f, 0f);
		// Twist equals twice MoveY minus TurnX, limited to ±15.5: MoveY 5 and TurnX 2 give 8,
		// while MoveY 10 and TurnX -3 give 23, clamped to 15.5.
		Twist = MoveY - TurnX;
		Twist += MoveY;
		Twist = Mathf.Clamp(Twist, -15.5f, 15.5f);
		Hip.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Spine1.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Spine2.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Spine3.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Spine4.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		// Along the tail the twist is weighted: Tail2 and Tail3 get twice the value, Tail5 half,
		// and the other bones the full value.
		Tail1.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Tail2.transform.localRotation *= Quaternion.AngleAxis(Twist *2, new Vector3(0, 0, -1));
		Tail3.transform.localRotation *= Quaternion.AngleAxis(Twist *2, new Vector3(0, 0, -1));
		Tail4.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		Tail5.transform.localRotation *= Quaternion.AngleAxis(Twist/2, new Vector3(0, 0, -1));
		Tail6.transform.localRotation *= Quaternion.AngleAxis(Twist, new Vector3(0, 0, -1));
		// TurnX alone bends the head, the rear tail from Tail7 to Tail14 and the front and hind
		// lower limbs, all about the same local axis.
		Head.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail7.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail8.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail9.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail10.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail11.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail12.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail13.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		Tail14.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		KneeFront.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		CalfFront.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		HindCalf.transform.localRotation *= Quaternion.AngleAxis(TurnX, new Vector3(0, 0, -1));
		// Crouch, MoveZ and angle act about local -X: Crouch bends only the thigh, MoveZ bends the
		// spine and the first six tail bones, and angle tilts the hip.
		Thigh.transform.localRotation *= Quaternion.AngleAxis(Crouch, new Vector3(-1, 0, 0));
		Hip.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Spine1.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Spine2.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Spine3.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Spine4.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail1.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail2.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail3.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail4.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail5.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Tail6.transform.localRotation *= Quaternion.AngleAxis(MoveZ, new Vector3(-1, 0, 0));
		Hip.transform.localRotation *= Quaternion.AngleAxis(angle, new Vector3(-1, 0, 0));
		// The hind foot, Tail6 and the front foot thumb turn by -angle, against the hip tilt; the
		// thumb turns about a different axis.
		HindFoot.transform.localRotation *= Quaternion.AngleAxis(-angle, new Vector3(-1, 0, 0));
		FrontFootthumb.transform.localRotation *= Quaternion.AngleAxis(-angle, new Vector3(0, -1, 0));
		Tail2.transform.localRotation *= Quaternion.AngleAxis(angle, new Vector3(-1, 0, 0));
		Tail3.transform.localRotation *= Quaternion.AngleAxis(angle, new Vector3(-1, 0, 0));
		Tail6.transform.localRotation *= Quaternion.AngleAxis(-angle, new Vector3(-1, 0, 0));
		}
	/// <summary>
	/// Movement runs in physics steps, so inside this method Time.deltaTime gives the fixed step
	/// length and the turn and speed rates are per fixed step.
	/// </summary>
	void FixedUpdate () {
		float scale = transform.localScale.x;
		// Physics.gravity is global, so every rigidbody in the scene gets gravity scaled by this
		// object's X scale: scale 1 gives -40 and scale 0.5 gives -20.
		Physics.gravity = new Vector3(0, -scale*40, 0);
		// Walking and running states: A/D turn the root by 2 degrees per step and push TurnX by
		// 0.5 so the head and tail lean into the turn.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName("Walk") ||anim.GetNextAnimatorStateInfo(0).IsName("Walk")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("Walk1") ||anim.GetNextAnimatorStateInfo(0).IsName("Walk1")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("Run1") ||anim.GetNextAnimatorStateInfo(0).IsName("Walk2")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("Walk2") ||anim.GetNextAnimatorStateInfo(0).IsName("Run1")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("Run") ||anim.GetNextAnimatorStateInfo(0).IsName("Run")) {
			if(Input.GetKey(KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
				TurnX = TurnX + .5f;
			}
			else if(Input.GetKey(KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
				TurnX = TurnX - .5f;
			}
			// Velocity moves toward 0.2, rising at 0.25 per second and falling at 2 per second; at
			// 0.2, scale 1 and a 0.02 s step, the root moves 10 units per second along local Z.
			if(Velocity<.2f){
				Velocity = Velocity + (Time.deltaTime*.25f);
			}
			else if (Velocity>.2f){
				Velocity = Velocity - (Time.deltaTime*2);
			}
			if(anim.GetCurrentAnimatorStateInfo(0).IsName("Run1")){
				if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>.6){
					Velocity = 0;
				}
			}
			transform.Translate(0,0,Velocity*scale);
		}
		else if(anim.GetNextAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp")||
			anim.GetNextAnimatorStateInfo(0).IsName("Stomp2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Stomp2")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdle")||
			anim.GetNextAnimatorStateInfo(0).IsName("RoarIdle")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdleup")||
			anim.GetNextAnimatorStateInfo(0).IsName("RoarIdleup")||
			anim.GetNextAnimatorStateInfo(0).IsName("Roarattack")||
			anim.GetCurrentAnimatorStateInfo(0).IsName("Roarattack")) {
			if(Input.GetKey(KeyCode.A))
			{	transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
				TurnX = TurnX + .5f;
			} else if(Input.GetKey(KeyCode.D)) {
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
				TurnX = TurnX - .5f;
			}
			if(Velocity<.75f) {	
				Velocity = Velocity + (Time.deltaTime*5f);}
				if(anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdle")){
					if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime>.8){
						Velocity = 0;
					}
				}
			transform.Translate(0,0,Velocity*scale);
		}
		else if (anim.GetCurrentAnimatorStateInfo(0).IsName("StompIdleright") ||anim.GetCurrentAnimatorStateInfo(0).IsName("Voiceleft"))
		{ if((anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.25f)&&(anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.45f))
			{ Velocity = 0;
			} else {	if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.7f)
					{ Velocity = 0;} else {Velocity =  .1f;
						if(Input.GetKey(KeyCode.A))
						{
								transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
								TurnX = TurnX + .5f;
						}
						else if(Input.GetKey(KeyCode.D))
						{
								transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
								TurnX = TurnX - .5f;
						}
					}
				}
				transform.Translate(0,0,Velocity*scale);
		}
		else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Scaredleft") || anim.GetCurrentAnimatorStateInfo(0).IsName("Voiceright"))
		{ if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.2f)
			{Velocity = 0;
			} else if ((anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f)&&(anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.75f))
			{Velocity = 0;} else {	Velocity = -.1f;
				if(Input.GetKey(KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
					TurnX = TurnX + .5f;
				}
				else if(Input.GetKey(KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
					TurnX = TurnX - .5f;
				}
			}
			transform.Translate(0, 0, Velocity*scale);
		} else if (anim.GetNextAnimatorStateInfo(0).IsName("Run2") || anim.GetCurrentAnimatorStateInfo(0).IsName("Run2")) {
			if(Input.GetKey(KeyCode.Mouse1) ){
				transform.localRotation *= Quaternion.AngleAxis(MoveY, new Vector3(0, 1, 0));}
			if(Velocity<.075f){
				Velocity = Velocity + (Time.deltaTime*.5f);
			}
			else if (Velocity>.075f){
				Velocity = Velocity - (Time.deltaTime*.5f);
			}
			transform.Translate(Velocity*scale,0, 0 );
		} else if (anim.GetNextAnimatorStateInfo(0).IsName("Run3") || anim.GetCurrentAnimatorStateInfo(0).IsName("Run3")) {
			if(Input.GetKey(KeyCode.Mouse1) ){
				transform.localRotation *= Quaternion.AngleAxis(MoveY, new Vector3(0, 1, 0));}
			if(Velocity<.075f){
				Velocity = Velocity + (Time.deltaTime*.5f);
			}
			else if (Velocity>.075f){
				Velocity = Velocity - (Time.deltaTime*.5f);
			}
			transform.Translate(-Velocity*scale,0,0);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Jumplaunch") ||anim.GetNextAnimatorStateInfo(0).IsName("Jumplaunch"))
		{ anim.SetBool("Scared",false);
			if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime >.5 && Timer2 <.5f){ 
				Timer2 = Timer2 + Time.deltaTime*10f;}
			transform.Translate(0,Timer2*scale,0);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("JumpStill") ||anim.GetNextAnimatorStateInfo(0).IsName("JumpStill")){
			anim.SetBool("Scared",false);
			if(Input.GetKey(KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
				TurnX = TurnX + .5f;
			}
			else if(Input.GetKey(KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
				TurnX = TurnX - .5f;
			}
			// JumpStill combines the same lift with forward speed that climbs at 10 per second
			// until it reaches at least 0.75, plus steering.
			if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime >.5f && Timer2 <.5f){ 
				Timer2 = Timer2 + Time.deltaTime*10f;}
			if(Velocity<.75f){
				Velocity = Velocity + Time.deltaTime*10f;
			}
			transform.Translate(0,Timer2*scale,Velocity*scale);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Attack") ||anim.GetNextAnimatorStateInfo(0).IsName("Attack")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("RoarIdledown") ||anim.GetNextAnimatorStateInfo(0).IsName("RoarIdledown")){
			if(Input.GetKey(KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
				TurnX = TurnX + .5f;
			}
			else if(Input.GetKey(KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
				TurnX = TurnX - .5f;
			}
			if(Timer2 > 0){
				Timer2 = Timer2 - (Time.deltaTime*2);
			}
			if(Velocity >0){
				Velocity = Velocity - (Time.deltaTime*.01f);
			}
			transform.Translate(0,Timer2*scale,Velocity*scale);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Attackrun") ||anim.GetNextAnimatorStateInfo(0).IsName("Attackrun")
			||anim.GetCurrentAnimatorStateInfo(0).IsName("Roarattack") ||anim.GetNextAnimatorStateInfo(0).IsName("Roarattack")){
			// Attack runs drop any jump lift at once.
			Timer2 = 0;
			if(Input.GetKey(KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
				TurnX = TurnX + .5f;
			}
			else if(Input.GetKey(KeyCode.D))
			{
				transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
				TurnX = TurnX - .5f;
			}
			// C# binds && tighter than ||, so speed rises when it is below 0.75 and Roarattack is
			// current, or whenever Roarattack is next; otherwise Velocity is zeroed.
			if(Velocity < .75f && anim.GetCurrentAnimatorStateInfo(0).IsName("Roarattack")|| anim.GetNextAnimatorStateInfo(0).IsName("Roarattack")){
				Velocity = Velocity + Time.deltaTime*10f;
			}else {Velocity = 0;}
			transform.Translate(0,Timer2*scale,Velocity*scale);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Scaredtoidle")){
			// Scaredtoidle allows steering and acceleration only between 40 and 90 percent of its
			// time and holds Velocity at zero outside that window.
			if(anim.GetCurrentAnimatorStateInfo(0).normalizedTime > .4 && anim.GetCurrentAnimatorStateInfo(0).normalizedTime < .9){
				if(Input.GetKey(KeyCode.A))
				{
					transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, -1, 0));
					TurnX = TurnX + .5f;
				}
				else if(Input.GetKey(KeyCode.D))
				{
					transform.localRotation *= Quaternion.AngleAxis( 2, new Vector3(0, 1, 0));
					TurnX = TurnX - .5f;
				}
				if(Velocity < .75f){	
					Velocity = Velocity + Time.deltaTime*5f;}
			} else{	Velocity = 0;
			}
			transform.Translate(0,0,Velocity*scale);
		}else if (anim.GetCurrentAnimatorStateInfo(0).IsName("Attackdown")|| anim.GetCurrentAnimatorStateInfo(0).IsName("Attackdown2")){
			Velocity = 0;
			transform.Translate(0,0,Velocity*scale);
		}
	}
}
