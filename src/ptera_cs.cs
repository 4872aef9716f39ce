/*
 * Drives an Animator-controlled creature from keyboard and mouse input, with an on-screen panel
 * that swaps skin and secondary textures and forces LOD levels. Update turns held keys into
 * Animator parameters, builds up bend offsets from the mouse and the steering keys, and plays
 * one-shot sounds at fixed points in the current animation loop. LateUpdate clamps those offsets
 * and layers them onto the neck, pelvis, body, tail and wing bones after the Animator has posed
 * them. FixedUpdate reads the same Animator state to decide how the root moves and turns, and
 * whether gravity applies. The animator bool named by LoadString481 is set and cleared by
 * collision with an object of one given name, and it gates both the bends and the vertical motion.
 */
using UnityEngine;
using UnityEngine.UI;
using App.Strings;

public class ptera_cs : MonoBehaviour {

	/// <summary>
	/// Indexed by specieCount, which cycles through 0, 1 and 2, so this array needs at least three
	/// entries.
	/// </summary>
	public Texture[] SkinTextures;
	/// <summary>
	/// Indexed by listsForTail, which cycles through 0 to 15, so this array needs at least sixteen
	/// entries.
	/// </summary>
	public Texture[] MaterialTextures;

	/// <summary>
	/// Bones are looked up by path in Awake and rotated every LateUpdate. Each path must resolve
	/// under this object, or LateUpdate will dereference null.
	/// </summary>
	private Transform frontNeckBone;
	private Transform backNeckBone;

	private Transform leftUpperWingBone;

	private Transform body;
	private Transform pelvis;
	private Transform tailBone01;
	private Transform tailBone02;
	private Transform tailBone03;
	private Transform tailBone04;
	private Transform tailBone05;
	private Transform tailBone06;
	private Transform tailBone07;
	private Rigidbody rigid;

	/// <summary>
	/// Position inside the current animation loop as a whole number from 0 to 30. Update recomputes
	/// it each frame and compares it with fixed values to time sounds.
	/// </summary>
	private float aimBetweenWingsAndBody;
	/// <summary>
	/// Built up from the mouse while Mouse1 is held. LateUpdate clamps it to ±15 and applies it
	/// negated on the Z axis of the back neck bone and every tail bone. FixedUpdate also uses it,
	/// divided by 8, as a yaw rate in two states.
	/// </summary>
	private float aimBetweenWingsAndUpAndDown;
	/// <summary>
	/// vertical, horizontal and s are local-space step sizes for FixedUpdate. Each is multiplied by
	/// grav before Translate.
	/// </summary>
	private float vertical;
	/// <summary>
	/// Step size used by the FixedUpdate branches that move the root along one local axis. Several
	/// branches ease it toward their own target.
	/// </summary>
	private float wingRotationPower;
	/// <summary>
	/// Copy of localScale.x. Gravity and every translation are scaled by it, so movement stays in
	/// proportion to the model's size.
	/// </summary>
	private float grav;
	/// <summary>
	/// Extra angle in degrees for the left upper wing bone, kept in -40..0 by LateUpdate.
	/// </summary>
	private float wingsPower;
	private float horizontal;
	private float s;
	/// <summary>
	/// Changed by A and D while the LoadString481 bool is false, and clamped to ±30. It pitches the
	/// front neck bone, and its sign sets the turn direction in two FixedUpdate branches.
	/// </summary>
	private float flyingPower;
	/// <summary>
	/// Moves opposite to flyingPower at four times the rate and is clamped to ±10. It yaws the
	/// pelvis and counter-yaws the body.
	/// </summary>
	private float attackPower;
	/// <summary>
	/// Horizontal mouse bend, clamped to ±12 and applied as yaw on the back neck and tail bones.
	/// </summary>
	private float aimBetweenWings;
	/// <summary>
	/// Raised by LeftShift and lowered by Space, clamped to -15..20, and applied as yaw on the
	/// front neck bone.
	/// </summary>
	private float aimBetweenWingsAndSide;

	public AudioClip StepSound;
	public AudioClip SwipeSound;
	public AudioClip JumpSound;
	public AudioClip LandSound;
	public AudioClip AttackSound;
	public AudioClip ImpactSound;
	public AudioClip SlideSound;
	public AudioClip CrouchSound;

	/// <summary>
	/// True while the current state is the one named by GetText779. It is assigned late in Update,
	/// so the checks earlier in Update see the previous frame's value.
	/// </summary>
	bool wing;
	/// <summary>
	/// One-shot latch for sounds. It is set when a sound fires on a given loop frame, so the sound
	/// is not replayed on the following frames that round to the same value. It clears once the
	/// frame value moves off the trigger values of the active branch.
	/// </summary>
	bool eatEnd;
	/// <summary>
	/// Latch across frames for the two states checked at the end of Update. Once CrouchSound has
	/// played in either of them, neither plays again until the state named by GetText799 is
	/// reached.
	/// </summary>
	bool frappeEnd;
	/// <summary>
	/// Which LOD button OnGUI shows next. It cycles 0, 1, 2, 3, then back to 0.
	/// </summary>
	int type;

	/// <summary>
	/// Index into SkinTextures, cycling 0 to 2. The first press shows entry 1.
	/// </summary>
	int specieCount;
	/// <summary>
	/// Index into MaterialTextures, cycling 0 to 15.
	/// </summary>
	int listsForTail;

	/// <summary>
	/// Triangle count text added to the LOD button label. It keeps its last value while no renderer
	/// is visible.
	/// </summary>
	string howPolygonsModel;

	Animator anim;
	AudioSource audioSource;

	/// <summary>
	/// OnGUI indexes entries 0 to 2, so at least three skinned renderers are expected among the
	/// children, each with at least two materials.
	/// </summary>
	SkinnedMeshRenderer[] meshRenderer;
	LODGroup lodGroup;

	/// <summary>
	/// Caches the bone transforms by hierarchy path and the components that are read every frame.
	/// transform.Find searches only below this object.
	/// </summary>
	private void Awake()
	{
		frontNeckBone = transform.Find(StringTable.GetFrontNeckBonePath());
		pelvis = transform.Find(StringTable.GetPelvisBonePath());
		body = transform.Find(StringTable.GetText763());
		backNeckBone = transform.Find(StringTable.GetText764());
		tailBone01 = transform.Find(StringTable.GetText765());
		tailBone02 = transform.Find(StringTable.GetTailBone02Path());
		tailBone03 = transform.Find(StringTable.GetTailBone03Path());
		tailBone04 = transform.Find(StringTable.GetText766());
		tailBone05 = transform.Find(StringTable.GetText767());
		tailBone06 = transform.Find(StringTable.GetText768());
		tailBone07 = transform.Find(StringTable.GetText769());
		leftUpperWingBone = transform.Find(StringTable.GetText770());
		rigid = GetComponent<Rigidbody>();
		audioSource = GetComponent<AudioSource>();
		anim = GetComponent<Animator>();
		lodGroup = GetComponent<LODGroup>();
		meshRenderer = GetComponentsInChildren<SkinnedMeshRenderer>();
	}

	/// <summary>
	/// Draws the debug panel. The two top buttons step the texture indices, the LOD button cycles
	/// forced levels, and the labels show fixed help text.
	/// </summary>
	void OnGUI(){
		if(GUI.Button(new Rect(5, 40, 40, 20), StringTable.GetText315())){
			// Cycles 0 → 1 → 2 → 0. The same texture then goes onto the main material of all three
			// renderers.
			if(specieCount != 2){
				specieCount ++;
			}else{
				specieCount =0;
			}
			meshRenderer[0].material.mainTexture = SkinTextures[specieCount];
			meshRenderer[1].material.mainTexture = SkinTextures[specieCount];
			meshRenderer[2].material.mainTexture = SkinTextures[specieCount];
		}
		if(GUI.Button(new Rect(50, 40, 40, 20), StringTable.GetText316())){
			// Cycles 0 → 1 … 15 → 0. The texture goes into material slot 1 of each renderer,
			// leaving the main skin untouched.
			if(listsForTail != 15){
				listsForTail ++;
			}else{
				listsForTail =0;
			}
			meshRenderer[0].materials[1].mainTexture = MaterialTextures[listsForTail];
			meshRenderer[1].materials[1].mainTexture = MaterialTextures[listsForTail];
			meshRenderer[2].materials[1].mainTexture = MaterialTextures[listsForTail];
		}
		// Takes the triangle count from the first visible renderer, checked in order 0, 1, 2. For
		// example, 3,000 indices divided by 3 gives 1,000 triangles.
		if(meshRenderer[0].isVisible){
			howPolygonsModel = (meshRenderer[0].sharedMesh.triangles.Length/3)+StringTable.GetText317();
		}else if(meshRenderer[1].isVisible){
			howPolygonsModel = (meshRenderer[1].sharedMesh.triangles.Length/3)+StringTable.GetText317();
		}else if(meshRenderer[2].isVisible){
			howPolygonsModel = (meshRenderer[2].sharedMesh.triangles.Length/3)+StringTable.GetText317();
		}
		// Each press forces the level named on the button and moves to the next case, so
		// successive presses step LOD 0, 1, 2, then automatic.
		switch (type){
			case 0:
				if(GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText318()+howPolygonsModel)){
				lodGroup.ForceLOD(0);
				type = 1;
				}
				break;
			case 1:
				if(GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText319()+howPolygonsModel)){
				lodGroup.ForceLOD(1);
				type = 2;
				}
				break;
			case 2:
				if(GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText320()+howPolygonsModel)){
				lodGroup.ForceLOD(2);
				type = 3;
				}
				break;
			case 3:
				if(GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText321()+howPolygonsModel)){
				// A negative value hands LOD selection back to the LODGroup's normal
				// distance-based choice.
				lodGroup.ForceLOD(-1);
				type =0;
				}
				break;
		}
		// Static help panel. Each label is 20 pixels below the one before it, starting at 200.
		GUI.Box(new Rect(0,170,200,380), StringTable.GetText322());
		GUI.Label( new Rect( 5, 200, Screen.width, Screen.height ), StringTable.LoadString323());
		GUI.Label( new Rect( 5, 220, Screen.width, Screen.height ), StringTable.LoadString324());
		GUI.Label( new Rect( 5, 240, Screen.width, Screen.height ), StringTable.LoadString325());
		GUI.Label( new Rect( 5, 260, Screen.width, Screen.height ), StringTable.LoadString326());
		GUI.Label( new Rect( 5, 280, Screen.width, Screen.height ), StringTable.GetText771());
		GUI.Label( new Rect( 5, 300, Screen.width, Screen.height ), StringTable.GetText772());
		GUI.Label( new Rect( 5, 320, Screen.width, Screen.height ), StringTable.LoadString330());
		GUI.Label( new Rect( 5, 340, Screen.width, Screen.height ), StringTable.LoadString331());
		GUI.Label( new Rect( 5, 360, Screen.width, Screen.height ), StringTable.LoadString332());
		GUI.Label( new Rect( 5, 380, Screen.width, Screen.height ), StringTable.LoadString333());
		GUI.Label( new Rect( 5, 400, Screen.width, Screen.height ), StringTable.LoadString334());
		GUI.Label( new Rect( 5, 420, Screen.width, Screen.height ), StringTable.LoadString604());
		GUI.Label( new Rect( 5, 440, Screen.width, Screen.height ), StringTable.LoadString336());
	}
	/// <summary>
	/// Touching an object with the name given by GetText245 sets the LoadString481 bool. Leaving it
	/// clears the bool. The bool gates the input bends and vertical movement elsewhere.
	/// </summary>
	void OnCollisionEnter ( Collision collision  ){
		if (collision.gameObject.name == StringTable.GetText245()){
			anim.SetBool (StringTable.LoadString481(), true);
		}
	}
	void OnCollisionExit ( Collision collision  ){
		if (collision.gameObject.name == StringTable.GetText245()){
			anim.SetBool (StringTable.LoadString481(), false);
		}
	}
	void Update () {

			// change animation states
			if (Input.GetKey(KeyCode.Mouse0)){
				// Animator parameters follow the held keys every frame, so releasing a key resets
				// its parameter on the next Update.
				anim.SetBool (StringTable.GetText269(), true);
			}else{
				anim.SetBool (StringTable.GetText269(), false);
			}
			if (Input.GetKey(KeyCode.Space)){
				anim.SetBool (StringTable.GetText246(), true);
			}else{
				anim.SetBool (StringTable.GetText246(), false);
			}
			// The first match wins. Shift+W gives 3, Shift alone -3, W 1, S -1, A 10, D -10, and
			// nothing gives 0. Holding W and A therefore sends 1.
			if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey (KeyCode.W)){
				anim.SetInteger(StringTable.LoadString337(), 3);
			}else if(Input.GetKey(KeyCode.LeftShift)){
				anim.SetInteger(StringTable.LoadString337(), -3);
			}else if(Input.GetKey(KeyCode.W)){
				anim.SetInteger(StringTable.LoadString337(), 1);
			}else if(Input.GetKey(KeyCode.S)){
				anim.SetInteger(StringTable.LoadString337(), -1);
			}else if(Input.GetKey(KeyCode.A)){
				anim.SetInteger(StringTable.LoadString337(), 10);
			}else if(Input.GetKey(KeyCode.D)){
				anim.SetInteger(StringTable.LoadString337(), -10);
			}else{
				anim.SetInteger(StringTable.LoadString337(), 0);
			}
			if (Input.GetKey(KeyCode.E)){
				anim.SetBool (StringTable.LoadString338(), true);
			}else{
				anim.SetBool (StringTable.LoadString338(), false);
			}
			// When several digit keys are held, the lowest one wins. With none held, the parameter
			// is 0.
			if (Input.GetKey(KeyCode.Alpha1)){
				anim.SetInteger(StringTable.LoadString339(), 1);
			}else if(Input.GetKey(KeyCode.Alpha2)){
				anim.SetInteger(StringTable.LoadString339(), 2);
			}else if(Input.GetKey(KeyCode.Alpha3)){
				anim.SetInteger(StringTable.LoadString339(), 3);
			}else if(Input.GetKey(KeyCode.Alpha4)){
				anim.SetInteger(StringTable.LoadString339(), 4);
			}else if(Input.GetKey(KeyCode.Alpha5)){
				anim.SetInteger(StringTable.LoadString339(), 5);
			}else if(Input.GetKey(KeyCode.Alpha6)){
				anim.SetInteger(StringTable.LoadString339(), 6);
			}else{
				anim.SetInteger(StringTable.LoadString339(), 0);
			}

			// While Mouse1 is held, mouse movement is added each frame with no per-frame limit.
			// The ±15 and ±12 bounds only apply in LateUpdate.
			if(Input.GetKey(KeyCode.Mouse1) && !wing){
				aimBetweenWingsAndUpAndDown += Input.GetAxis(StringTable.GetText151()) * 1f;;
				aimBetweenWings += Input.GetAxis(StringTable.GetText150()) * 1f;
			}else if(aimBetweenWingsAndUpAndDown !=0 || aimBetweenWings !=0){
				if(aimBetweenWingsAndUpAndDown < 0){
					if(aimBetweenWingsAndUpAndDown <-0.25f){
						aimBetweenWingsAndUpAndDown +=0.25f;
					}else{
						aimBetweenWingsAndUpAndDown =0;
					}
				}else if (aimBetweenWingsAndUpAndDown > 0){
					if(aimBetweenWingsAndUpAndDown > 0.25f){
						aimBetweenWingsAndUpAndDown -=0.25f;
					}else{
						aimBetweenWingsAndUpAndDown =0;
					}
				}
				if(aimBetweenWings < 0){
					if(aimBetweenWings <-0.25f){
						aimBetweenWings +=0.25f;
					}else{
						aimBetweenWings =0;wing = false;
					}
				}else if (aimBetweenWings > 0){
					if(aimBetweenWings > 0.25f){
						aimBetweenWings -=0.25f;
					}else{
						aimBetweenWings =0; wing = false;
					}
				}
			}

			// Steering input only accumulates while the LoadString481 bool is false. A and D move
			// flyingPower by 0.5 and attackPower by 2 in opposite directions, and Shift and Space
			// push aimBetweenWingsAndSide apart.
			if(!anim.GetBool(StringTable.LoadString481()) && (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.Space))){
				if(Input.GetKey (KeyCode.A)){
					flyingPower -= 0.5f;
					attackPower += 2;
				}
				if(Input.GetKey(KeyCode.D)){
					flyingPower += 0.5f;
					attackPower -= 2;
				}
				if(Input.GetKey(KeyCode.LeftShift)){
					aimBetweenWingsAndSide += 0.5f;
				}
				if(Input.GetKey(KeyCode.Space)){
					aimBetweenWingsAndSide -= 0.5f;
				}
			}else if(flyingPower !=0 || aimBetweenWingsAndSide !=0 || attackPower !=0 ){
				if(flyingPower <0){
					if(flyingPower <-0.25f){
						flyingPower +=0.25f;
					}else{
						flyingPower =0;
					}
				}else if (flyingPower >0){
					if(flyingPower >0.25f){
						flyingPower -=0.25f;
					}else{
						flyingPower =0;
					}
				}
				if(aimBetweenWingsAndSide <0){
					if(aimBetweenWingsAndSide <-0.25f){
						aimBetweenWingsAndSide +=0.25f;
					}else{
						aimBetweenWingsAndSide =0;
					}
				}else if (aimBetweenWingsAndSide >0){
					if(aimBetweenWingsAndSide >0.25f){
						aimBetweenWingsAndSide -=0.25f;
					}else{
						aimBetweenWingsAndSide =0;
					}
				}
				if(attackPower <0){
					if(attackPower <-0.5f){
						attackPower +=0.5f;
					}else{
						attackPower =0;
					}
				}else if (attackPower >0){
					if(attackPower >0.5f){
						attackPower -=0.5f;
					}else{
						attackPower =0;
					}
				}
			}

			// While Mouse0 is held in one of the six listed states, wingsPower drops by 2 per
			// frame. Otherwise it rises by 1. With the LateUpdate clamp, a full fold to -40 takes
			// 20 frames and returning to 0 takes 40.
			if ((anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText773()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText774()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText775()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText776()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText777()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText778())) && Input.GetKey(KeyCode.Mouse0) && !wing){
				wingsPower -=2;
			}else{
				wingsPower ++;
			}

			if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText779())){
				wing = true;
			}else{
				wing = false;
			}

			aimBetweenWingsAndBody = anim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
			
			// During a transition the value is forced to 0, which is not a trigger value in any
			// branch, so no sound fires while blending.
			if (anim.GetAnimatorTransitionInfo(0).normalizedTime != 0){
				aimBetweenWingsAndBody = 0;
			}
			aimBetweenWingsAndBody = Mathf.Round(aimBetweenWingsAndBody*30);

			// Sound dispatch. Each branch matches a group of states by either the current or the
			// next state, plays a clip when the loop frame hits its trigger values, and resets
			// eatEnd on the other frames. Only the first matching group runs.
			if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText780()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText780()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText781()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText781()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText782()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText782()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText783()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText783()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText784()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText784())){
				if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText783()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText783())){
					if(!eatEnd && aimBetweenWingsAndBody == 9){
						audioSource.pitch = Random.Range(0.9f, 1f);
						audioSource.PlayOneShot(StepSound, Random.Range(0.4f, 0.6f));
						eatEnd = true;
					}
				}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText782()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText782())){
					if(!eatEnd && aimBetweenWingsAndBody == 5){
						audioSource.pitch = Random.Range(1f, 1.1f);
						audioSource.PlayOneShot(LandSound, Random.Range(0.75f, 1f));
						eatEnd = true;
					}
				}
				// Shared trigger for the whole group. Frame 10 plays ImpactSound unless a
				// sub-state sound has already latched eatEnd.
				if(!eatEnd && aimBetweenWingsAndBody == 10){
					audioSource.pitch = Random.Range(1f, 1.1f);
					audioSource.PlayOneShot(ImpactSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(aimBetweenWingsAndBody != 5 && aimBetweenWingsAndBody != 9 && aimBetweenWingsAndBody != 10){
					eatEnd = false;
				}
			}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText785()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText785()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText786()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText786()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText787()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText787()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText788()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText788()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText789()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText789())){
				if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText785()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText785())){
					if(!eatEnd && aimBetweenWingsAndBody == 10){
						audioSource.pitch = Random.Range(1f, 1.1f);
						audioSource.PlayOneShot(ImpactSound, Random.Range(0.4f, 0.6f));
						eatEnd = true;
					}
				}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText787()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText787()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText788()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText788())){
					if(!eatEnd && aimBetweenWingsAndBody == 5){
						audioSource.pitch = Random.Range(0.9f, 1.1f);
						audioSource.PlayOneShot(LandSound, Random.Range(0.75f, 1f));
						eatEnd = true;
					}
				}
				// Frame 1 plays SlideSound for every state in this group. Frames 1, 5 and 10 keep
				// the latch.
				if(!eatEnd && aimBetweenWingsAndBody == 1){
					audioSource.pitch = Random.Range(1f, 1.1f);
					audioSource.PlayOneShot(SlideSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(aimBetweenWingsAndBody != 1 && aimBetweenWingsAndBody != 5 && aimBetweenWingsAndBody != 10){
					eatEnd = false;
				}
			}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText775()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText775()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText777()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText777()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText778()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText778()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText776()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText776())){
				if(!eatEnd && aimBetweenWingsAndBody == 10){
					audioSource.pitch = Random.Range(1.1f, 1.25f);
					audioSource.PlayOneShot(StepSound, 0.1f);
					eatEnd = true;
				}else if(!eatEnd && aimBetweenWingsAndBody == 25){
					audioSource.pitch = Random.Range(1.1f, 1.25f);
					audioSource.PlayOneShot(StepSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(aimBetweenWingsAndBody != 10 && aimBetweenWingsAndBody != 25){
					eatEnd = false;
				}
			}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText774()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText774()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText790()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText790()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText791()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText791())){
				if(!eatEnd && aimBetweenWingsAndBody == 20){
					audioSource.pitch = Random.Range(1.1f, 1.25f);
					audioSource.PlayOneShot(StepSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(!eatEnd && aimBetweenWingsAndBody == 25){
					audioSource.pitch = Random.Range(1.1f, 1.25f);
					audioSource.PlayOneShot(ImpactSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(aimBetweenWingsAndBody != 20 && aimBetweenWingsAndBody != 25){
					eatEnd = false;
				}
			}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText792())){
				if(!eatEnd && aimBetweenWingsAndBody == 3){
					audioSource.pitch = Random.Range(0.9f, 1.25f);
					audioSource.PlayOneShot(JumpSound, Random.Range(0.75f, 1f));
					eatEnd = true;
				}
				if(aimBetweenWingsAndBody != 3){
					eatEnd = false;
				}
			}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText793())){
				if(!eatEnd && aimBetweenWingsAndBody == 10){
					audioSource.pitch = Random.Range(1.5f, 1.8f);
					audioSource.PlayOneShot(AttackSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}
				if(aimBetweenWingsAndBody != 10){
					eatEnd = false;
				}
			}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText794())){
				if(!eatEnd && aimBetweenWingsAndBody == 5){
					audioSource.pitch = Random.Range(0.9f, 1.25f);
					audioSource.PlayOneShot(JumpSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}else if(!eatEnd && aimBetweenWingsAndBody == 8){
					audioSource.pitch = Random.Range(1f, 1.1f);
					audioSource.PlayOneShot(ImpactSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}
				if(aimBetweenWingsAndBody != 5 && aimBetweenWingsAndBody != 8){
					eatEnd = false;
				}
			}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText795())){
				if(!eatEnd && aimBetweenWingsAndBody == 15){
					audioSource.pitch = Random.Range(1.5f, 1.6f);
					audioSource.PlayOneShot(SwipeSound, Random.Range(0.4f, 0.6f));
					eatEnd = true;
				}
				if(aimBetweenWingsAndBody != 15){
					eatEnd = false;
				}
			}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText796())){
				if(!eatEnd && aimBetweenWingsAndBody == 3){
					audioSource.pitch = Random.Range(1f, 1.6f);
					audioSource.PlayOneShot(LandSound, Random.Range(0.75f, 1f));
					eatEnd = true;
				}
				if(aimBetweenWingsAndBody != 3){
					eatEnd = false;
				}
			}else{
				// These two states are guarded by frappeEnd, so once CrouchSound has fired,
				// neither plays again until the GetText799 state clears the latch.
				if(!frappeEnd && anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText797())){
					if(!eatEnd && aimBetweenWingsAndBody == 3){
						audioSource.pitch = Random.Range(1.5f, 1.6f);
						audioSource.PlayOneShot(JumpSound, Random.Range(0.75f, 1f));
						eatEnd = true;
					}
					if(!eatEnd && aimBetweenWingsAndBody == 25){
						audioSource.pitch = Random.Range(1.5f, 1.6f);
						audioSource.PlayOneShot(CrouchSound, Random.Range(0.75f, 1f));
						eatEnd = true;
						frappeEnd = true;
					}
					if(aimBetweenWingsAndBody != 3 && aimBetweenWingsAndBody != 25){
						eatEnd = false;
					}
				}else if(!frappeEnd && anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText798())){
					if(!eatEnd && aimBetweenWingsAndBody == 15){
						audioSource.pitch = Random.Range(1.5f, 1.6f);
						audioSource.PlayOneShot(CrouchSound, Random.Range(0.75f, 1f));
						eatEnd = true;
						frappeEnd = true;
					}
					if(aimBetweenWingsAndBody != 15){
						eatEnd = false;
					}
				}else if(anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText799())){
					// Reaching this state re-arms the two frappeEnd-guarded states above.
					frappeEnd = false;
					if(!eatEnd && aimBetweenWingsAndBody == 5){
						audioSource.pitch = Random.Range(1f, 1.1f);
						audioSource.PlayOneShot(JumpSound, Random.Range(0.75f, 1f));
						eatEnd = true;
					}
					if(aimBetweenWingsAndBody != 5){
						eatEnd = false;
					}
				}
			}

	}

	/// <summary>
	/// Runs after the Animator has written this frame's pose, so these rotations are multiplied on
	/// top of the animated bone orientations. The clamps here are the only bounds applied to the
	/// accumulated values.
	/// </summary>
	void LateUpdate () {
		// Clamping happens here rather than where the values change in Update, so within Update
		// they can briefly overshoot by one frame's increment.
		wingsPower = Mathf.Clamp (wingsPower, -40, 0);
		aimBetweenWingsAndUpAndDown = Mathf.Clamp (aimBetweenWingsAndUpAndDown, -15f, 15f);
		aimBetweenWings = Mathf.Clamp (aimBetweenWings, -12, 12);
		flyingPower = Mathf.Clamp(flyingPower, -30, 30);
		aimBetweenWingsAndSide = Mathf.Clamp(aimBetweenWingsAndSide, -15, 20);
		attackPower = Mathf.Clamp(attackPower, -10, 10);
		
		// The neck pitches by flyingPower and yaws by aimBetweenWingsAndSide. With both at their
		// clamps, that is 30 and 20 degrees.
		frontNeckBone.transform.localRotation *= Quaternion.Euler(new Vector3 (flyingPower, aimBetweenWingsAndSide, 0));
		// The pelvis and body get equal and opposite yaw, so the torso twists while the parts in
		// between keep their heading.
		pelvis.transform.localRotation *= Quaternion.Euler(new Vector3 (0, attackPower, 0));
		body.transform.localRotation *= Quaternion.Euler(new Vector3 (0, -attackPower, 0));

		// The same offset is applied to the back neck bone and all seven tail bones. Because each
		// is a child-relative rotation, the bend compounds along the chain.
		backNeckBone.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone01.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone02.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone03.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone04.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone05.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone06.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		tailBone07.transform.localRotation *= Quaternion.Euler(new Vector3 (0, aimBetweenWings, -aimBetweenWingsAndUpAndDown));
		// Rotates about the negative local Y axis. wingsPower is never positive, so the angle
		// ranges from 0 to -40 degrees.
		leftUpperWingBone.transform.localRotation *= Quaternion.AngleAxis(wingsPower, new Vector3 (0, -1, 0));
	}
	/// <summary>
	/// Picks the root's movement by matching the current or next Animator state in a fixed order,
	/// and only the first match applies. All translations are in local space and applied once per
	/// physics step, multiplied by grav.
	/// </summary>
	void FixedUpdate () {
		grav = transform.localScale.x;
		// Gravity scales with the model. For example, a localScale.x of 0.5 gives (0, -20, 0).
		// This sets the global Physics.gravity, which affects every rigidbody in the scene.
		Physics.gravity = new Vector3(0, -grav * 40, 0);
		
		if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText775()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText775())){
			// Clears s, so a later branch that reads it starts from zero.
			s = 0;
			if(Input.GetKey (KeyCode.A)){
				// A and D turn the root one degree per physics step, with A taking priority when
				// both are held.
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
			}else if(Input.GetKey (KeyCode.D)){
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
			}
			// Eases wingRotationPower toward 0.1 by deltaTime per step. Starting from 0.5, for
			// example, it falls until it hovers around 0.1.
			if(wingRotationPower <0.1f){
				wingRotationPower += Time.deltaTime * 1f;
			}else if(wingRotationPower >0.1f){
				wingRotationPower -= Time.deltaTime * 1f;
			}
			transform.Translate(0, 0, wingRotationPower * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText776()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText776())){
			if(Input.GetKey (KeyCode.A)){
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
			}else if(Input.GetKey (KeyCode.D)){
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
			}
			// Decreases until it passes -0.075, so the forward Translate becomes a backward step.
			if(wingRotationPower >-0.075f){
				wingRotationPower -= Time.deltaTime * 1f;
			}
			transform.Translate(0, 0, wingRotationPower * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText777()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText777())){
			if(Input.GetKey(KeyCode.Mouse1)){
				// Yaw rate comes from the mouse bend. At its clamp of ±15, that is ±1.875 degrees
				// per step.
				transform.localRotation *= Quaternion.AngleAxis(aimBetweenWingsAndUpAndDown / 8, new Vector3(0, 1, 0));
			}
			if(wingRotationPower >-0.05f){
				wingRotationPower -= Time.deltaTime * 1f;
			}
			// Moves along local X. A negative wingRotationPower gives a positive X step here and a
			// negative one in the next branch.
			transform.Translate(-wingRotationPower * grav, 0, 0);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText778()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText778())){
			if(Input.GetKey(KeyCode.Mouse1)){
				transform.localRotation *= Quaternion.AngleAxis(aimBetweenWingsAndUpAndDown / 8, new Vector3(0, 1, 0));
			}
			if(wingRotationPower >-0.05f){
				wingRotationPower -= Time.deltaTime * 1f;
			}
			transform.Translate(wingRotationPower * grav, 0, 0);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText774()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText774())){
			if(Input.GetKey (KeyCode.A)){
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
			}else if(Input.GetKey (KeyCode.D)){
				transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
			}
			// Ramps up by deltaTime per step until it passes 0.5, then holds.
			if(wingRotationPower <0.5f){
				wingRotationPower += Time.deltaTime * 1f;
			}
			transform.Translate(0, 0, wingRotationPower * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText790()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText790())){
			rigid.useGravity = true;
			// Ramps at twice the rate up to 0.75 and copies the value into s, so the next branch
			// can carry the speed on.
			if(wingRotationPower <0.75f){
				wingRotationPower += Time.deltaTime * 2f;
				s = wingRotationPower;
			}
			transform.Translate(0, 0, wingRotationPower * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText791()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText791())){
			rigid.useGravity = true;
			// s decays by deltaTime per step until it reaches 0.5, and wingRotationPower follows
			// it. The horizontal and vertical velocities are cleared.
			if(s>0.5f){
				s -= Time.deltaTime * 1f;
				wingRotationPower = s;
			}
			horizontal = vertical = 0;
			transform.Translate(0, 0, s * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText773()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText773()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText783()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText783())){
			rigid.useGravity = true;
			wingRotationPower = 0;
			transform.Translate(0, 0, wingRotationPower);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText784()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText784())){
			rigid.useGravity = false;
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText780()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText780()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText781()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText781()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText782()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText782()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText793()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText793())){
			rigid.useGravity = false;
			if(Input.GetKey(KeyCode.Space)){
				if(vertical <1){
					vertical += Time.deltaTime * 0.5f;
				}
			}else if(Input.GetKey(KeyCode.LeftShift) && !anim.GetBool(StringTable.LoadString481())){
				if(vertical >-1){
					vertical -= Time.deltaTime * 0.5f;
				}
			}else if(vertical >-0.25f && !anim.GetBool(StringTable.LoadString481())){
				vertical -= Time.deltaTime * 0.25f;
			}else if(anim.GetBool(StringTable.LoadString481())){
				vertical = 0;
			}
			// W also raises vertical, so holding W alone makes the root climb as it speeds up.
			if(Input.GetKey (KeyCode.W)){
				if(vertical <1){
					vertical += Time.deltaTime * 0.5f;
				}
				if(s <1){
					s += Time.deltaTime * 1f;
				}
			}else if(Input.GetKey(KeyCode.S)){
				if(s >-0.5f){
					s -= Time.deltaTime * 1f;
				}
			}else if(s >0){
				s -= Time.deltaTime * 0.25f;
			}else if(s <0){
				s += Time.deltaTime * 0.25f;
			}else{
				s = 0;
			}
			// Sideways movement needs Mouse1 held together with A or D, and is limited to ±0.5. On
			// release it returns toward zero at the same rate.
			if(Input.GetKey (KeyCode.A) && Input.GetKey(KeyCode.Mouse1)){
				if(horizontal >-0.5f){
					horizontal -= Time.deltaTime * 0.5f;
				}
			}else if(Input.GetKey (KeyCode.D) && Input.GetKey(KeyCode.Mouse1)){
				if(horizontal <0.5f){
					horizontal += Time.deltaTime * 0.5f;
				}
			}else if(horizontal >0){
				horizontal -= Time.deltaTime * 0.5f;
			}else if(horizontal <0){
				horizontal += Time.deltaTime * 0.5f;
			}
			// A fixed 1.5 degree turn each step about the Y axis, with the direction set by the
			// sign of flyingPower.
			transform.localRotation *= Quaternion.AngleAxis(1.5f, new Vector3(0, flyingPower, 0));
			transform.Translate(horizontal * grav, vertical * grav, s * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText789()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText789()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText785()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText785()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText788()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText788()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText786()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText786()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText787()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText787())){
			rigid.useGravity = false;
			if(Input.GetKey(KeyCode.LeftShift) && !anim.GetBool(StringTable.LoadString481())){
				if(vertical >-1){
					vertical -= Time.deltaTime * 1f;
				}
				if(s <1){
					s += Time.deltaTime * 0.25f;
				}
			}else if(Input.GetKey(KeyCode.Space)){
				if(vertical <1){
					// While touching the named object with the GetText246 bool set, Space clears
					// the LoadString481 bool, releasing the vertical lock below.
					if(anim.GetBool(StringTable.LoadString481()) && anim.GetBool(StringTable.GetText246())){
						anim.SetBool(StringTable.LoadString481(), false);
					}
					vertical += Time.deltaTime * 0.5f;
				}
				if(s <1){
					s += Time.deltaTime * 0.5f;
				}
			}else{
				// With no key held, vertical settles into a narrow band around 0 to 0.1, and s
				// decays slowly toward 0.5.
				if(vertical >0 && !anim.GetBool(StringTable.LoadString481())){
					vertical -= Time.deltaTime * 0.5f;
				}else if(vertical <0.1f && !anim.GetBool(StringTable.LoadString481())){
					vertical += Time.deltaTime * 0.5f;
				}
				if(s >0.5f){
					s -= Time.deltaTime * 0.1f;
				}
			}
			// Runs regardless of input, so s is pushed back above about 0.75 every step, and the
			// slower decay above never takes it below that.
			if(s <0.75f){
				s += Time.deltaTime * 2f;
			}
			transform.localRotation *= Quaternion.AngleAxis(0.5f, new Vector3(0, flyingPower, 0));
			// While the LoadString481 bool is set, no vertical step is applied in this branch.
			if(anim.GetBool(StringTable.LoadString481())){
				vertical = 0;
			}
			transform.Translate(0, vertical * grav, s * grav);
		}else if(anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetText796()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetText796())){
			if(horizontal <-0.1f){
				horizontal += 0.01f;
			}else if(horizontal >0.1f){
				horizontal -= 0.01f;
			}else{
				horizontal = 0;
			}
			if(vertical <-0.1f){
				vertical += 0.01f;
			}else if(vertical >0.1f){
				vertical -= 0.01f;
			}else{
				vertical = 0;
			}
			if(s <-0.1f){
				s += 0.01f;
			}else if(s >0.1f){
				s -= 0.01f;
			}else{
				s = 0;
			}
			rigid.useGravity = true;
			transform.Translate(horizontal * grav, vertical * grav, s * grav);
		}
	}
}
