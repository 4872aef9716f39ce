/*
 * Drives a rigged creature for a keyboard-and-mouse demo. Update turns held keys into Animator
 * parameters, eases the look and bend offsets back toward zero, and plays step and growl clips at
 * fixed frames of the current animation loop. LateUpdate adds those offsets to the pose by
 * rotating the look chain, leg roots, two bend chains and the head. FixedUpdate moves and turns
 * the object while certain Animator states are active, feeding turns back into pedal1, and scales
 * global gravity with the object's X scale. OnGUI swaps skin and fur textures, cycles forced LOD
 * levels and draws a triangle count and a box of text labels.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Strings;

public class brach_cs : MonoBehaviour
{
	/// <summary>
	/// Chain A is rolled by +pedal1 and chain B by -pedal1 in LateUpdate, so the two bend in
	/// opposite directions.
	/// </summary>
	private Transform bendChainA_01;
	private Transform bendChainA_02;
	private Transform bendChainA_03;

	private Transform bendChainB_01;
	private Transform bendChainB_02;
	private Transform bendChainB_03;
	private Transform bendChainB_04;
	private Transform bendChainB_05;
	private Transform bendChainB_06;
	private Transform bendChainB_07;
	private Transform bendChainB_08;
	private Transform bendChainB_09;

	/// <summary>
	/// Each of these fourteen bones receives the same rotX/rotY look offset every LateUpdate.
	/// </summary>
	private Transform lookChain_01;
	private Transform lookChain_02;
	private Transform lookChain_03;
	private Transform lookChain_04;
	private Transform lookChain_05;
	private Transform lookChain_06;
	private Transform lookChain_07;
	private Transform lookChain_08;
	private Transform lookChain_09;
	private Transform lookChain_10;
	private Transform lookChain_11;
	private Transform lookChain_12;
	private Transform lookChain_13;
	private Transform lookChain_14;

	/// <summary>
	/// Pitched by rotY and rolled by pedal1 in LateUpdate.
	/// </summary>
	private Transform legRoot_01;
	private Transform legRoot_02;
	private Transform legRoot_03;
	private Transform legRoot_04;

	/// <summary>
	/// Pitched about its local X axis by moveZ in LateUpdate.
	/// </summary>
	private Transform head;

	/// <summary>
	/// Look offsets in degrees, built up while the right mouse button is held and eased back by 0.1
	/// per frame otherwise; LateUpdate clamps rotX to [-10,10] and rotY to [-5,15].
	/// </summary>
	private float rotX;
	private float rotY;
	/// <summary>
	/// Head pitch in degrees, kept in [-30,0]: -4 per frame while the left button is held, +1 per
	/// frame otherwise.
	/// </summary>
	private float moveZ;
	/// <summary>
	/// Bend angle shared by all three update methods: FixedUpdate adds to it while turning, Update
	/// decays it, LateUpdate clamps it to [-10,10] and applies it.
	/// </summary>
	private float pedal1;
	/// <summary>
	/// Movement per physics step before scaling by speed; no branch resets it, so a newly entered
	/// state starts from the previous state's value.
	/// </summary>
	private float ySpeed;
	/// <summary>
	/// Frame index within the current animation loop, 0 to 30, used to time sounds.
	/// </summary>
	private float moveTime;
	private float speed;
	private bool isLocked;
	/// <summary>
	/// Latch so a clip plays once per trigger frame even when several Updates see the same
	/// moveTime.
	/// </summary>
	private bool soundPlayed;
	/// <summary>
	/// Set once the lhkj sounds pass frame 20; blocks them until the lhkk state clears it.
	/// </summary>
	private bool playLandSoft;
	/// <summary>
	/// Which LOD button OnGUI shows next, cycling 0 to 3.
	/// </summary>
	private int camLock;
	private int bodyVar;
	private int outfitVar;
	private string tris;
	private Animator anim;
	private AudioSource _audio;
	private LODGroup lodGroup;
	private SkinnedMeshRenderer[] skMR;

	/// <summary>
	/// SkinTextures needs at least 3 entries for bodyVar and FurTextures at least 16 for outfitVar.
	/// </summary>
	public Texture[] SkinTextures;
	public Texture[] FurTextures;
	public AudioClip GrowlClip;
	public AudioClip StepClipA;
	public AudioClip StepClipB;
	public AudioClip StepClipC;
	public AudioClip StepClipD;
	public AudioClip FootstepClipLight;
	public AudioClip FootstepClipAlt;

	/// <summary>
	/// Every bone field is rotated in each LateUpdate, so each path from StringTable must find its
	/// child. skMR must hold at least three renderers, and its order decides which one OnGUI treats
	/// as [0], [1] and [2].
	/// </summary>
	void Awake()
	{
		bendChainB_01 = transform.Find (StringTable.lhic());
		bendChainB_02 = transform.Find (StringTable.lhid());
		bendChainB_03 = transform.Find (StringTable.lhie());
		bendChainB_04 = transform.Find (StringTable.lhif());
		bendChainB_05 = transform.Find (StringTable.lhig());
		bendChainB_06 = transform.Find (StringTable.lhih());
		bendChainB_07 = transform.Find (StringTable.lhii());
		bendChainB_08 = transform.Find (StringTable.lhij());
		bendChainB_09 = transform.Find (StringTable.lhik());

		bendChainA_01 = transform.Find (StringTable.lhil());
		bendChainA_02 = transform.Find (StringTable.lhim());
		bendChainA_03 = transform.Find (StringTable.lhin());

		lookChain_01 = transform.Find (StringTable.lhio());
		lookChain_02 = transform.Find (StringTable.lhip());
		lookChain_03 = transform.Find (StringTable.lhiq());
		lookChain_04 = transform.Find (StringTable.lhir());
		lookChain_05 = transform.Find (StringTable.lhis());
		lookChain_06 = transform.Find (StringTable.lhit());
		lookChain_07 = transform.Find (StringTable.lhiu());
		lookChain_08 = transform.Find (StringTable.lhiv());
		lookChain_09 = transform.Find (StringTable.lhiw());
		lookChain_10 = transform.Find (StringTable.lhix());
		lookChain_11 = transform.Find (StringTable.lhiy());
		lookChain_12 = transform.Find (StringTable.lhiz());
		lookChain_13 = transform.Find (StringTable.lhja());
		lookChain_14 = transform.Find (StringTable.lhjb());

		legRoot_01 = transform.Find (StringTable.lhjc());
		legRoot_02 = transform.Find (StringTable.lhjd());
		legRoot_03 = transform.Find (StringTable.lhje());
		legRoot_04 = transform.Find (StringTable.lhjf());

		head = transform.Find (StringTable.lhjg());

		_audio = GetComponent<AudioSource>();
		anim = GetComponent<Animator>();

		lodGroup = GetComponent<LODGroup>();
		skMR = GetComponentsInChildren<SkinnedMeshRenderer>();
	}

	// TEXTURE SWITCHING
	void OnGUI()
	{
		// bodyVar cycles 0→1→2→0, so the first click applies index 1 and index 0 returns only
		// after wrapping. Renderer.material gives each renderer its own material instance, so the
		// shared asset is left unchanged.
		if(GUI.Button(new Rect(5,40,40,20),StringTable.GetText315()))
		{
			if(bodyVar < 2){
				bodyVar ++;
			}
			else if(bodyVar >= 2){
				bodyVar = 0;
			}
			skMR[0].material.mainTexture = SkinTextures[bodyVar];
			skMR[1].material.mainTexture = SkinTextures[bodyVar];
			skMR[2].material.mainTexture = SkinTextures[bodyVar];
		}

		if(GUI.Button(new Rect(50,40,40,20),StringTable.GetText316()))
		{
			// outfitVar cycles 0 to 15 and wraps; the fur texture goes into each renderer's second
			// material slot.
			if(outfitVar < 15){
				outfitVar ++;
			}
			else if(outfitVar >= 15){
				outfitVar = 0;
			}
			skMR[0].materials[1].mainTexture = FurTextures[outfitVar];
			skMR[1].materials[1].mainTexture = FurTextures[outfitVar];
			skMR[2].materials[1].mainTexture = FurTextures[outfitVar];
		}

		// The first visible renderer in order 0, 1, 2 supplies the count; triangles holds three
		// indices per triangle, so 6000 indices give 2000. If none is visible, tris keeps its last
		// value.
		if(skMR[0].isVisible){
			tris = skMR[0].sharedMesh.triangles.Length/3 +StringTable.GetText317();	// no. of visible tris
		}
		else if(skMR[1].isVisible){
			tris = skMR[1].sharedMesh.triangles.Length/3 +StringTable.GetText317();	// no. of visible tris
		}
		else if(skMR[2].isVisible){
			tris = skMR[2].sharedMesh.triangles.Length/3 +StringTable.GetText317();	// no. of visible tris
		}

		// Each click forces the LOD for the current case and advances camLock. Case 3 passes -1,
		// which returns LOD choice to the LODGroup's own selection, and wraps camLock back to 0.
		switch(camLock){	// LOD SWITCHING
		case 0:
			if(GUI.Button(new Rect(5,100,190,30), StringTable.GetText318() + tris))
			{
				lodGroup.ForceLOD(0);
				camLock ++;
			}
			break;
		case 1:
			if(GUI.Button(new Rect(5,100,190,30), StringTable.GetText319() + tris))
			{
				lodGroup.ForceLOD(1);
				camLock ++;
			}
			break;
		case 2:
			if(GUI.Button(new Rect(5,100,190,30), StringTable.GetText320() + tris))
			{
				lodGroup.ForceLOD(2);
				camLock ++;
			}
			break;
		case 3:
			if(GUI.Button(new Rect(5,100,190,30), StringTable.GetText321() + tris))
			{
				lodGroup.ForceLOD(-1);
				camLock = 0;
			}
			break;
		}
			
		// The box and labels are redrawn on every OnGUI call at fixed positions 20 pixels apart.
		GUI.Box(new Rect(0,170,200,380), StringTable.GetText322());

		GUI.Label(new Rect(5,200,Screen.width,Screen.height), StringTable.lhfm());
		GUI.Label(new Rect(5,220,Screen.width,Screen.height), StringTable.lhfn());
		GUI.Label(new Rect(5,240,Screen.width,Screen.height), StringTable.lhjh());
		GUI.Label(new Rect(5,260,Screen.width,Screen.height), StringTable.lhfp());
		GUI.Label(new Rect(5,280,Screen.width,Screen.height), StringTable.lhfq());
		GUI.Label(new Rect(5,300,Screen.width,Screen.height), StringTable.lhji());
		GUI.Label(new Rect(5,320,Screen.width,Screen.height), StringTable.lhft());
		GUI.Label(new Rect(5,340,Screen.width,Screen.height), StringTable.lhjj());
		GUI.Label(new Rect(5,360,Screen.width,Screen.height), StringTable.lhjk());
		GUI.Label(new Rect(5,380,Screen.width,Screen.height), StringTable.lhjl());
		GUI.Label(new Rect(5,400,Screen.width,Screen.height), StringTable.lhjm());

	}

	/// <summary>
	/// Keys are checked in priority order and only the first held one sets lhga: Shift+W 3, W 1, S
	/// -1, A 10, D -10, none 0. Holding W and A therefore gives 1.
	/// </summary>
	void Update()
	{
		// MOVEMENT CONTROLS
		if(Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
		{
			anim.SetInteger(StringTable.lhga(), 3);
		}
		else if(Input.GetKey(KeyCode.W))
		{
			anim.SetInteger(StringTable.lhga(), 1);
		}
		else if(Input.GetKey(KeyCode.S))
		{
			anim.SetInteger(StringTable.lhga(), -1);
		}
		else if(Input.GetKey(KeyCode.A))
		{
			anim.SetInteger(StringTable.lhga(), 10);
		}
		else if(Input.GetKey(KeyCode.D))
		{
			anim.SetInteger(StringTable.lhga(), -10);
		}
		else{
			anim.SetInteger(StringTable.lhga(), 0);
		}
		// lhgb follows E exactly: true while held, false on the first frame after release.
		if(Input.GetKey(KeyCode.E))
		{
			anim.SetBool(StringTable.lhgb(), true);
		}
		else{
			anim.SetBool(StringTable.lhgb(), false);
		}

		// First held key wins: 1→1, 2→2, Space→3, 3→4, 4→5. Otherwise it is 0, so the parameter
		// drops back as soon as the key is released.
		if(Input.GetKey(KeyCode.Alpha1))
		{
			anim.SetInteger(StringTable.lhgc(), 1);
		}
		else if(Input.GetKey(KeyCode.Alpha2))
		{
			anim.SetInteger(StringTable.lhgc(), 2);
		}
		else if(Input.GetKey(KeyCode.Space))
		{
			anim.SetInteger(StringTable.lhgc(), 3);
		}
		else if(Input.GetKey(KeyCode.Alpha3))
		{
			anim.SetInteger(StringTable.lhgc(), 4);
		}
		else if(Input.GetKey(KeyCode.Alpha4))
		{
			anim.SetInteger(StringTable.lhgc(), 5);
		}
		else{
			anim.SetInteger(StringTable.lhgc(), 0);
		}

		// ANGLE CONTROLS
		if(Input.GetKey(KeyCode.Mouse1) && isLocked == false)
		{
			// Half the axis value is added each frame. A value pushed past its range here is cut
			// back by the clamp in LateUpdate.
			rotX = rotX + Input.GetAxis(StringTable.GetText151())*0.5f;
			rotY = rotY + Input.GetAxis(StringTable.GetText150())*0.5f;
		}
		else if(rotX != 0f || rotY != 0f){
			// Steps toward zero by 0.1 and snaps to zero inside ±0.1 so it cannot overshoot: 0.35
			// → 0.25 → 0.15 → 0.05 → 0.
			if(rotX < 0f){
				if(rotX < -0.1f){
					rotX += 0.1f; //restores x
				}
				else {
					rotX = 0f;
				}
			}
			else if(rotX> 0f){
				if(rotX > 0.1f){
					rotX -= 0.1f; //restores x
				}
				else {
					rotX = 0f;
				}
			}

			if(rotY < 0f){
				if(rotY < -0.1f){
					rotY += 0.1f; //restores y
				} 
				else {
					rotY = 0f;
					isLocked = false;
				}
			}
			else if(rotY> 0f){
				if(rotY > 0.1f){
					rotY -= 0.1f; //restores y
				} 
				else {
					rotY = 0f;
					isLocked = false;
				}
			}
		}
			
		// From 0, holding the button gives -4, -8, … -28, then -32, which LateUpdate clamps to
		// -30. After release it climbs 1 per frame, taking 30 frames back to 0; the +1 at 0 is
		// clamped away.
		if(Input.GetKey(KeyCode.Mouse0) && isLocked == false)
			{
				moveZ -= 4;
			}
			else{
				moveZ ++;
			}
		
		// Set from layer 0's current state after the mouse checks above, so those checks use the
		// previous frame's value.
		if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjn())){
			isLocked = true;
		}
		else{
			isLocked = false;
		}

		// pedal1 decays only when lhga is neither 1 nor 3, so the bend built up by turning holds
		// while W is down.
		if(anim.GetInteger(StringTable.lhga()) != 1 && anim.GetInteger(StringTable.lhga()) != 3){
		if(pedal1 < 0f) 
		{
			if(pedal1 < -0.1f)
			{
				pedal1 += 0.1f;
			}
			else 
			{
				pedal1 = 0f;
			}
		}
		else if(pedal1 > 0f)
		{ 
			if(pedal1 > 0.1f)
			{
				pedal1 -= 0.1f;
			}
			else 
			{
				pedal1 = 0f;
			}
			}
		}

		// The loop fraction is turned into a frame number: normalizedTime 2.4 gives 0.4, and 0.4 ×
		// 30 = 12. During a transition it is forced to 0, which matches no trigger frame and
		// clears the latch.
		moveTime = anim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
		if (anim.GetAnimatorTransitionInfo(0).normalizedTime != 0f) {
			moveTime = 0f;
		}
		moveTime = Mathf.Round(moveTime*30f);			// multiply by framerate 

		// Branches are tried in order and only the first match runs; each tests both the current
		// and the next state. The usual pattern plays a clip once when moveTime reaches the
		// trigger frame, then clears soundPlayed once moveTime moves on.
		if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjo()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjo())||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjn()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjn())||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjp()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjp())||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjq()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjq())||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjr()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjr())) {
			if(!soundPlayed && moveTime == 5){
				// Pitch set on the AudioSource stays in effect for later PlayOneShot calls that do
				// not set their own.
				_audio.pitch = (Random.Range (0.5f, 1f));
				_audio.PlayOneShot(StepClipA, Random.Range (0.5f,0.75f));
				soundPlayed = true;
			} else if (moveTime != 5){
				soundPlayed = false;
			} 
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjs()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjs()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjt()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjt())) {
			if(!soundPlayed && moveTime == 5){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(FootstepClipLight, Random.Range (0.75f,1));
				soundPlayed = true;
			} else if (moveTime != 5){
				soundPlayed = false;
			}
		} 

		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhju()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhju())) {
			if(!soundPlayed && moveTime == 11){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(FootstepClipAlt, Random.Range (0.5f,0.75f));
				soundPlayed = true;
			} else if (moveTime != 11){
				soundPlayed = false;
			}
		}

		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjv()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjv())) {
			// Frames 5 and 20 share one latch, which resets only when moveTime is away from both.
			if(!soundPlayed){	
				if(moveTime == 5 || moveTime == 20){
					_audio.pitch = (Random.Range (0.75f, 1f));
					_audio.PlayOneShot(FootstepClipAlt, Random.Range (0.1f, 0.25f));
					soundPlayed = true;
				}
			}
			else if (moveTime != 5 && moveTime != 20){
				soundPlayed = false;
			}
		}

		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjw()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjw())||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjx()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjx())) {
			if(!soundPlayed && moveTime == 5){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(FootstepClipLight, Random.Range (0.75f,1));
				soundPlayed = true;
			} else if (moveTime != 5){
				soundPlayed = false;
			}
		}
		
		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjy()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjy())) {
			if(!soundPlayed && moveTime == 5){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(StepClipD, Random.Range (0.75f,1f));
				soundPlayed = true;
			} else if (moveTime != 5){
				soundPlayed = false;
			}
		} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjz()) ||	
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhjz())) {
			// Frame 9 plays StepClipB and frame 15 plays FootstepClipLight without setting pitch,
			// so that clip keeps the pitch last set on the source.
			if(!soundPlayed && moveTime == 9){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(StepClipB, Random.Range (1f,1.5f));
				soundPlayed = true;
			}
			else if(!soundPlayed && moveTime == 15){
				_audio.PlayOneShot(FootstepClipLight, Random.Range (1f,1.5f));
				soundPlayed = true;
			} else if (moveTime != 9 && moveTime !=15){
				soundPlayed = false;
			}
		}

		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhka()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhka())) {
			// Frame 3 plays a light step and frame 10 a growl at volume scale 2 to 2.5. The latch
			// clears only away from both frames.
			if(!soundPlayed && moveTime == 3){
				_audio.pitch = (Random.Range (0.75f, 1f));
				_audio.PlayOneShot(FootstepClipLight, Random.Range (1f,1.5f));
				soundPlayed = true;
			} if(!soundPlayed && moveTime == 10){
				_audio.PlayOneShot(GrowlClip, Random.Range (2f, 2.5f));
				soundPlayed = true;
			} else if (moveTime != 3 && moveTime != 10){
				soundPlayed = false;
			}
		}

		else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkb()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkb()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkc()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkc()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkd()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkd()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhke()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhke()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkf()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkf()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkg()) ||
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkg()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkh()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkh()) ||
			anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhki()) || 
			anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhki())) {

			// Inside this group, lhkd/lhke play StepClipC and lhki plays StepClipB, both at frame
			// 5; the remaining states growl at frames 10 and 25.
			if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkd()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkd()) ||
				anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhke()) || 
				anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhke())) {
				if(!soundPlayed && moveTime == 5){
					_audio.pitch = (Random.Range (0.8f, 1.2f));
					_audio.PlayOneShot(StepClipC, Random.Range (1f,1.5f));
					soundPlayed = true;
				} else if (moveTime != 5){
					soundPlayed = false;
				}
			} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhki()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhki())){
				if(!soundPlayed && moveTime == 5){
					_audio.pitch = (Random.Range (0.8f, 1.2f));
					_audio.PlayOneShot(StepClipB, Random.Range (1f,1.5f));
					soundPlayed = true;
				} else if (moveTime != 5){
					soundPlayed = false;
				}
			} else{
				if(!soundPlayed){
					if(moveTime == 10 || moveTime == 25){
						_audio.pitch = (Random.Range (0.8f, 1f));
						_audio.PlayOneShot(GrowlClip, Random.Range (0.25f, 0.4f));
						soundPlayed = true;
					}
				}
				else if(moveTime != 10 && moveTime != 25 && moveTime !=30){
					soundPlayed = false;
				}
			}
		} 
	 
		else{
			// Runs only while playLandSoft is false and the state is lhkj: a light step at frame
			// 4, then a growl at frame 20.
			if (!playLandSoft &&
				(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkj()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkj()))) {
				if(!soundPlayed && moveTime == 4){
					_audio.pitch = (Random.Range (0.75f, 1f));
					_audio.PlayOneShot(FootstepClipLight, Random.Range (1f,1.5f));
					soundPlayed = true;
				}
				if(!soundPlayed && moveTime == 20){
					_audio.pitch = (Random.Range (0.75f, 0.75f));
					_audio.PlayOneShot(GrowlClip, Random.Range (2f, 2.5f));
					soundPlayed = true;
				}
				else if (moveTime != 4 && moveTime != 20){
					soundPlayed = false;
				}
				// Past frame 20 the flag is set, so the outer test fails and later loops of lhkj
				// stay silent until lhkk is entered.
				if(moveTime > 20){
					playLandSoft = true;
				}
			} else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkk()) ||
				anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkk())) {
				// Entering lhkk re-arms the lhkj sounds.
				playLandSoft = false;
				if(!soundPlayed && moveTime == 2){
					_audio.pitch = (Random.Range (0.75f, 1f));
					_audio.PlayOneShot(StepClipB, Random.Range (1f,1.5f));
					soundPlayed = true;
				} else if (moveTime != 2){
					soundPlayed = false;
				}
			}
		}

		
	}

	// MIXTURE : INPUT, LATEUPDATE
	void LateUpdate()
	{
		// Clamping here covers changes from both Update and FixedUpdate before use. LateUpdate
		// runs after the Animator writes the pose, so each *= adds an offset on top of it for
		// bones the Animator drives; a bone it does not drive would accumulate the rotation frame
		// after frame.
		pedal1 = Mathf.Clamp (pedal1, -10f, 10);
		moveZ = Mathf.Clamp (moveZ, -30f, 0);
		rotX = Mathf.Clamp (rotX, -10f, 10f);
		rotY = Mathf.Clamp (rotY, -5f, 15);
		
		// euler rotations (chain)
		lookChain_01.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		// Euler(-rotY, rotX, -rotX) pitches each look bone by rotY and yaws and rolls it by rotX;
		// for example rotX 4 and rotY 2 give (-2, 4, -4) degrees per bone.
		lookChain_02.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_03.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_04.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_05.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_06.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_07.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_08.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_09.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_10.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_11.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_12.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_13.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		lookChain_14.transform.localRotation *= Quaternion.Euler (new Vector3 (-rotY, rotX, -rotX));
		
		// Leg roots pitch by +rotY, the opposite sign to the look chain, and roll by pedal1.
		legRoot_01.transform.localRotation *= Quaternion.Euler (new Vector3 (rotY, 0, pedal1));
		legRoot_02.transform.localRotation *= Quaternion.Euler (new Vector3 (rotY, 0, pedal1));
		legRoot_03.transform.localRotation *= Quaternion.Euler (new Vector3 (rotY, 0, pedal1));
		legRoot_04.transform.localRotation *= Quaternion.Euler (new Vector3 (rotY, 0, pedal1));
		
		bendChainA_01.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, pedal1));
		bendChainA_02.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, pedal1));
		bendChainA_03.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, pedal1));
		
		// Opposite sign to chain A: with pedal1 at 5, each of these rolls by -5 degrees.
		bendChainB_01.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_02.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_03.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_04.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_05.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_06.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_07.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_08.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		bendChainB_09.transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, -pedal1));
		
		// Quaternion rotations (root)
		head.transform.localRotation *= Quaternion.AngleAxis(moveZ, new Vector3(1f, 0, 0));
	}
	/// <summary>
	/// Each branch covers a group of Animator states, tested against both the current and the next
	/// state. It turns the object, eases ySpeed toward a target and translates by ySpeed × speed
	/// along a local axis.
	/// </summary>
	void FixedUpdate()
	{
		// Gravity scales with the object: X scale 0.5 gives (0, -20, 0). Physics.gravity is
		// global, so it affects every rigidbody in the scene.
		speed = transform.localScale.x;
		Physics.gravity = new Vector3 (0, 0 - (speed * 40), 0);

		if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkb()) ||
		   anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkb()) ||
		   anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkd()) || 
		   anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkd()))
		{
			if(Input.GetKey(KeyCode.A))
			{
				// A yaws 0.4 degrees per physics step about -Y and D about +Y; each also pushes
				// pedal1 by 0.2, which Update later decays.
				transform.localRotation *= Quaternion.AngleAxis(0.2f*2, new Vector3(0, -1, 0)); 
				pedal1 += 0.2f;
			}
			else if(Input.GetKey(KeyCode.D)){ 
				transform.localRotation *= Quaternion.AngleAxis(0.2f*2, new Vector3(0, 1, 0));
				pedal1 -= 0.2f;
			}
			// Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 s step, ySpeed
			// rises 0.002 per step and takes 55 steps to reach 0.11 from 0; above 0.11 it falls at
			// 0.5 per second.
			if(ySpeed < 0.11f)
			{
				ySpeed = ySpeed + Time.deltaTime *0.1f;
			}
			else if(ySpeed > 0.11f){
				ySpeed = ySpeed - Time.deltaTime *1/2;
			}

			// Heading into lhjo brakes by a further 0.25 per second.
			if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjo())){
				ySpeed = ySpeed - Time.deltaTime *0.25f;
			}
			// Translate uses local space by default, so this moves along the object's own forward
			// axis.
			transform.Translate(0, 0, ySpeed * speed);
		}
		else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkc()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkc()) ||
		        anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhke()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhke()))
		{
			if(Input.GetKey(KeyCode.A))
			{
				transform.localRotation *= Quaternion.AngleAxis(0.2f*2, new Vector3(0, -1, 0)); 
				pedal1 += 0.2f;
			}
			else if(Input.GetKey(KeyCode.D)){ 
				transform.localRotation *= Quaternion.AngleAxis(0.2f*2, new Vector3(0, 1, 0));
				pedal1 -= 0.2f;
			}
			// Eases toward -0.11, so the object moves backward; lhjo pushes ySpeed back toward
			// zero.
			if(ySpeed > -0.11f)
			{
				ySpeed = ySpeed - Time.deltaTime *0.1f;
			}
			if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjo())){
				ySpeed = ySpeed + Time.deltaTime *0.25f;
			}
			transform.Translate(0, 0, ySpeed * speed);
		}
		else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkg()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkg()))
		{
			if(Input.GetKey(KeyCode.Mouse1)) 
			{
				// Turn rate follows the look offset: rotX 8 gives 0.5 degrees per step. pedal1
				// moves against rotX's sign, and rotX 0 counts as positive.
				transform.localRotation *= Quaternion.AngleAxis(rotX/16, new Vector3(0, 1, 0));
				if(rotX < 0f){
					pedal1 += 0.2f;
				}
				else{
					pedal1 -= 0.2f;
				}
			}

			if(ySpeed > -0.05f)
			{
				ySpeed = ySpeed - Time.deltaTime *0.1f;
			}
			if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjo())){
				ySpeed = ySpeed + (Time.deltaTime *0.25f);
			}
			// ySpeed is negative here, so the object moves along local -X; the lhkf branch negates
			// it to move along +X.
			transform.Translate(ySpeed * speed, 0, 0);
		}
		else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkf()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkf()))
		{
			if(Input.GetKey(KeyCode.Mouse1)) 
			{
				transform.localRotation *= Quaternion.AngleAxis(rotX/16, new Vector3(0, 1, 0));
				if(rotX < 0f){
					pedal1 += 0.2f;
				}
				else{
					pedal1 -= 0.2f;
				}
			}
			
			if(ySpeed > -0.05f)
			{
				ySpeed = ySpeed - Time.deltaTime *0.1f;
			}
			if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhjo())){
				ySpeed = ySpeed + (Time.deltaTime *0.25f);
			}
			transform.Translate(-ySpeed * speed, 0, 0);
		}
		else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhkh()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhkh()) ||
		        anim.GetNextAnimatorStateInfo(0).IsName(StringTable.lhki()) || 
		        anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.lhki()))
		{
			if(Input.GetKey(KeyCode.A))
			{
				// Turns 0.33 degrees per step and accelerates at 0.25 per second up to 0.22, so
				// going from 0.11 to 0.22 takes 0.44 s.
				transform.localRotation *= Quaternion.AngleAxis(0.33f, new Vector3(0, -1, 0)); 
				pedal1 += 0.2f;
			}
			else if(Input.GetKey(KeyCode.D)){ 
				transform.localRotation *= Quaternion.AngleAxis(0.33f, new Vector3(0, 1, 0));
				pedal1 -= 0.2f;
			}
			if(ySpeed < 0.22f)
			{
				ySpeed = ySpeed + Time.deltaTime *0.25f;
			}
			transform.Translate(0, 0, ySpeed * speed);
		}

	}
}
