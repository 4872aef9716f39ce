/*
 * Drives one animated rig from keyboard and mouse input. Update maps keys onto Animator
 * parameters, eases look, lean and action angles, and plays one-shot clips at set frames of the
 * current Animator state. LateUpdate clamps those angles and adds them as extra rotations onto
 * named child bones after the Animator has posed them. FixedUpdate turns the object and moves it
 * according to the current or next state on layer 0. OnGUI draws buttons that cycle textures and
 * forced LOD levels, plus a fixed text panel. The other methods use the bones and components that
 * Awake caches, so Awake must run first.
 */
using UnityEngine;
using App.Strings;

/// <summary>
/// Expects an Animator, AudioSource and LODGroup on the same GameObject and at least three
/// SkinnedMeshRenderers below it. Every state test reads layer 0 only, using state names supplied
/// by StringTable.
/// </summary>
public class comp_cs : MonoBehaviour {

    /// <summary>
    /// Child bones resolved once in Awake. lookBone fields take the side, pitch and dip offsets,
    /// leanBone fields the lean roll, and actionBone the actionAngle tilt. The two counterBone
    /// fields receive the negated dip, so they turn against the lookBone bones.
    /// </summary>
    private Transform lookBone1, lookBone2, lookBone3, lookBone4, lookBone5, lookBone6, lookBone7, lookBone8, lookBone9, lookBone10, lookBone11, actionBone, leanBone1, leanBone2, leanBone3, leanBone4, leanBone5, leanBone6, leanBone7, leanBone8, leanBone9, counterBone1, counterBone2;
    /// <summary>
    /// Angles are in degrees. They are written in Update and FixedUpdate and clamped in LateUpdate.
    /// moveSpeed and liftSpeed are distances per physics step before scaling. animFrame is the loop
    /// position rounded onto 0..30, and scale mirrors localScale.x.
    /// </summary>
    private float lookYaw, lookPitch, lookDip, actionAngle, leanAngle, sideAngle, moveSpeed, liftSpeed, animFrame, scale;
    /// <summary>
    /// lookBlocked is rederived from the current state in each Update. soundPlayed is a single
    /// latch shared by every sound branch. sequenceDone mutes the LoadString487 sounds until the
    /// LoadString509 state is seen.
    /// </summary>
    private bool lookBlocked, soundPlayed, sequenceDone;
    /// <summary>
    /// lodStep is the next LOD action the OnGUI button offers, cycling 0, 1, 2, 3 and back to 0.
    /// </summary>
    private int lodStep, bodyTextureIndex, materialTextureIndex;
    /// <summary>
    /// Triangle count text for the first visible renderer. It keeps its previous value when no
    /// renderer is visible, and it is null before any renderer has been visible, which concatenates
    /// as empty text.
    /// </summary>
    private string triangleInfo;

    /// <summary>
    /// Components cached in Awake; each one must be present, because the methods below call them
    /// directly.
    /// </summary>
    private Animator animator;
    private AudioSource audioSource;
    private LODGroup lodGroup;
    private SkinnedMeshRenderer[] meshRenderers;
    /// <summary>
    /// Indexed by bodyTextureIndex, which wraps after 2, so this array needs at least three
    /// entries. MaterialTextures is indexed by materialTextureIndex, which wraps after 15, so it
    /// needs at least sixteen.
    /// </summary>
    public Texture[] BodyTextures;
    public Texture[] MaterialTextures;
    /// <summary>
    /// Clips for the frame-triggered sounds in Update, all played as one-shots on the single cached
    /// audioSource.
    /// </summary>
    public AudioClip ClipSoftStep, ClipLightStep, ClipHeavyStep, ClipGrowl, ClipSnort, ClipBreath, ClipThud;
    
    /// <summary>
    /// transform.Find resolves a path below this transform and returns null when it does not match.
    /// LateUpdate dereferences every bone field each frame, so each path must exist in the rig. The
    /// renderer array order decides which renderers OnGUI treats as indices 0, 1 and 2.
    /// </summary>
    void Awake(){
        leanBone1 = transform.Find(StringTable.LoadString452()); leanBone2 = transform.Find(StringTable.LoadString453());
        leanBone3 = transform.Find(StringTable.LoadString454()); leanBone4 = transform.Find(StringTable.LoadString455());
        leanBone5 = transform.Find(StringTable.LoadString456()); leanBone6 = transform.Find(StringTable.LoadString457());
        leanBone7 = transform.Find(StringTable.LoadString458()); leanBone8 = transform.Find(StringTable.LoadString459());
        leanBone9 = transform.Find(StringTable.LoadString460()); lookBone1 = transform.Find(StringTable.LoadString461());
        lookBone2 = transform.Find(StringTable.LoadString462()); lookBone3 = transform.Find(StringTable.LoadString463());
        lookBone4 = transform.Find(StringTable.LoadString464()); lookBone5 = transform.Find(StringTable.LoadString465());
        lookBone6 = transform.Find(StringTable.LoadString466()); counterBone1 = transform.Find(StringTable.LoadString467());
        counterBone2 = transform.Find(StringTable.LoadString468()); lookBone7 = transform.Find(StringTable.LoadString469());
        lookBone8 = transform.Find(StringTable.LoadString470()); lookBone9 = transform.Find(StringTable.LoadString471());
        lookBone10 = transform.Find(StringTable.LoadString472()); lookBone11 = transform.Find(StringTable.LoadString473());
        actionBone = transform.Find(StringTable.LoadString474()); audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>(); lodGroup = GetComponent<LODGroup>();
        meshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
    }

    /// <summary>
    /// Immediate-mode GUI that Unity calls several times per frame, for layout and repaint among
    /// other events. The triangle count is therefore rebuilt on each call, while a button returns
    /// true only on the call that handles its click.
    /// </summary>
    void OnGUI() {
        // Cycles 0→1→2→0 and gives the same texture to the first three renderers. Reading
        // .material gives each renderer its own material instance, so the material asset itself is
        // left unchanged.
        if (GUI.Button(new Rect(5, 40, 40, 20), StringTable.GetText315())) {
            if (bodyTextureIndex != 2) { bodyTextureIndex++; } else { bodyTextureIndex = 0; }
            meshRenderers[0].material.mainTexture = BodyTextures[bodyTextureIndex];
            meshRenderers[1].material.mainTexture = BodyTextures[bodyTextureIndex];
            meshRenderers[2].material.mainTexture = BodyTextures[bodyTextureIndex];
        }
        // Same cycling for material slot 1, running 0..15 and back to 0. Each of the three
        // renderers must have at least two materials.
        if (GUI.Button(new Rect(50, 40, 40, 20), StringTable.GetText316())) {
            if (materialTextureIndex != 15) { materialTextureIndex++; } else { materialTextureIndex = 0; }
            meshRenderers[0].materials[1].mainTexture = MaterialTextures[materialTextureIndex];
            meshRenderers[1].materials[1].mainTexture = MaterialTextures[materialTextureIndex];
            meshRenderers[2].materials[1].mainTexture = MaterialTextures[materialTextureIndex];
        }
        // The triangle count is the index buffer length divided by three: for example, 4,500
        // indices give 1,500 triangles. The first visible renderer in array order wins.
        if (meshRenderers[0].isVisible) {
            triangleInfo = (meshRenderers[0].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        } else if (meshRenderers[1].isVisible) {
            triangleInfo = (meshRenderers[1].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        } else if (meshRenderers[2].isVisible) {
            triangleInfo = (meshRenderers[2].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        }
        // The label shows the step a click will apply. Step 0 forces LOD 0, then LOD 1, then LOD
        // 2. Step 3 passes -1, which returns LOD choice to the LODGroup's automatic selection and
        // restarts the cycle.
        switch (lodStep) {
            case 0: if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText318() + triangleInfo)) { lodGroup.ForceLOD(0); lodStep = 1; } break;
            case 1: if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText319() + triangleInfo)) { lodGroup.ForceLOD(1); lodStep = 2; } break;
            case 2: if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText320() + triangleInfo)) { lodGroup.ForceLOD(2); lodStep = 3; } break;
            case 3: if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText321() + triangleInfo)) { lodGroup.ForceLOD(-1); lodStep = 0; } break;
        }
        // Static help panel: a box and fixed StringTable labels, each 20 pixels below the previous
        // one.
        GUI.Box(new Rect(0, 170, 200, 380), StringTable.GetText322());
        GUI.Label(new Rect(5, 200, Screen.width, Screen.height), StringTable.LoadString323());
        GUI.Label(new Rect(5, 220, Screen.width, Screen.height), StringTable.LoadString324());
        GUI.Label(new Rect(5, 240, Screen.width, Screen.height), StringTable.LoadString325());
        GUI.Label(new Rect(5, 260, Screen.width, Screen.height), StringTable.LoadString326());
        GUI.Label(new Rect(5, 280, Screen.width, Screen.height), StringTable.LoadString327());
        GUI.Label(new Rect(5, 300, Screen.width, Screen.height), StringTable.LoadString475());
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
    /// Sets the LoadString481 bool on touching an object whose name equals GetText245. Update
    /// clears it on Space, and FixedUpdate clears it in the LoadString507 and LoadString508 states.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.name == StringTable.GetText245()) { animator.SetBool(StringTable.LoadString481(), true); }
    }

    /// <summary>
    /// Runs once per rendered frame, and the easing steps below are per frame, not scaled by
    /// Time.deltaTime. At a higher frame rate the angles therefore settle sooner in real time.
    /// Parameters are written first, then lookBlocked is derived, then the angles are eased, and
    /// finally sounds are dispatched.
    /// </summary>
    void Update() {
        // The Shift combination is tested before plain Mouse0, which would otherwise match first.
        // GetText269 becomes 2, 1 or 0.
        if (Input.GetKey(KeyCode.Mouse0) && Input.GetKey(KeyCode.LeftShift)) {
            animator.SetInteger(StringTable.GetText269(), 2);
        } else if (Input.GetKey(KeyCode.Mouse0)) {
            animator.SetInteger(StringTable.GetText269(), 1);
        } else {
            animator.SetInteger(StringTable.GetText269(), 0);
        }
        // Space clears the LoadString481 bool only when none of the four listed states is current
        // or next. When this branch runs, LoadString337 is not written and keeps last frame's
        // value. When Space is held inside one of those states, the movement chain below runs
        // instead.
        if (Input.GetKey(KeyCode.Space)
            && !animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString482())
            && !animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString482())
            && !animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString483())
            && !animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString483())
            && !animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString484())
            && !animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString484())
            && !animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString485())
            && !animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString485())) {
            animator.SetBool(StringTable.LoadString481(), false);
        } else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W)) {
            animator.SetInteger(StringTable.LoadString337(), 4);
        } else if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.W)) {
            animator.SetInteger(StringTable.LoadString337(), 3);
        } else if (Input.GetKey(KeyCode.W)) {
            animator.SetInteger(StringTable.LoadString337(), 1);
        } else if (Input.GetKey(KeyCode.S)) {
            animator.SetInteger(StringTable.LoadString337(), -1);
        } else if (Input.GetKey(KeyCode.A)) {
            animator.SetInteger(StringTable.LoadString337(), 2);
        } else if (Input.GetKey(KeyCode.D)) {
            animator.SetInteger(StringTable.LoadString337(), -2);
        } else if (Input.GetKey(KeyCode.LeftControl)) {
            animator.SetInteger(StringTable.LoadString337(), -4);
        } else {
            animator.SetInteger(StringTable.LoadString337(), 0);
        }
        // Keys 1 to 6 give 1 to 6 and key 7 gives -1. When several are held, the lowest key
        // checked wins, and releasing all of them writes 0 every frame.
        if (Input.GetKey(KeyCode.Alpha1)) {
            animator.SetInteger(StringTable.LoadString339(), 1);
        } else if (Input.GetKey(KeyCode.Alpha2)) {
            animator.SetInteger(StringTable.LoadString339(), 2);
        } else if (Input.GetKey(KeyCode.Alpha3)) {
            animator.SetInteger(StringTable.LoadString339(), 3);
        } else if (Input.GetKey(KeyCode.Alpha4)) {
            animator.SetInteger(StringTable.LoadString339(), 4);
        } else if (Input.GetKey(KeyCode.Alpha5)) {
            animator.SetInteger(StringTable.LoadString339(), 5);
        } else if (Input.GetKey(KeyCode.Alpha6)) {
            animator.SetInteger(StringTable.LoadString339(), 6);
        } else if (Input.GetKey(KeyCode.Alpha7)) {
            animator.SetInteger(StringTable.LoadString339(), -1);
        } else {
            animator.SetInteger(StringTable.LoadString339(), 0);
        }
        if (Input.GetKey(KeyCode.E)) {
            animator.SetBool(StringTable.LoadString338(), true);
        } else {
            animator.SetBool(StringTable.LoadString338(), false);
        }
        // True while the current state is any of the eight listed names. It is recomputed here
        // every frame, before the mouse check below reads it.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString486()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString487()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString488()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString489()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString490()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString491()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString492()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString493())) { lookBlocked = true; } else { lookBlocked = false; }
        // Yaw moves by half the GetText151 axis per frame. Pitch and dip move by the negated
        // GetText150 axis, scaled by 0.5 and 8. LateUpdate clamps pitch to 0..9 and dip to at most
        // 0, so only negative values of that axis build pitch and only positive values build dip.
        if (Input.GetKey(KeyCode.Mouse1) && lookBlocked == false) {
            lookYaw += Input.GetAxis(StringTable.GetText151()) * 0.5f;
            lookPitch += -Input.GetAxis(StringTable.GetText150()) * 0.5f;
            if (lookPitch < 0) { lookDip += -Input.GetAxis(StringTable.GetText150()) * 8; } else { lookDip -= Input.GetAxis(StringTable.GetText150()) * 8; }
        } else {
            // Yaw and pitch return toward zero by 0.25 per frame and snap to zero inside one step:
            // yaw 1.0 goes 0.75, 0.5, 0.25, then 0. Dip recovers only from below zero, by 1 per
            // frame, because LateUpdate never lets it stay positive.
            if (lookYaw != 0 || lookPitch != 0 || lookDip != 0) {
                if (lookYaw < 0) {
                    if (lookYaw < -0.25f) { lookYaw = lookYaw + 0.25f; } else {
                        lookYaw = 0;
                    }
                } else if (lookYaw > 0) {
                    if (lookYaw > 0.25f) { lookYaw = lookYaw - 0.25f; } else {
                        lookYaw = 0;
                    }
                }
                if (lookPitch < 0) {
                    if (lookPitch < -0.25f) { lookPitch = lookPitch + 0.25f; } else {
                        lookPitch = 0;
                        lookBlocked = false;
                    }
                } else if (lookPitch > 0) {
                    if (lookPitch > 0.25f) { lookPitch = lookPitch - 0.25f; } else {
                        lookPitch = 0;
                        lookBlocked = false;
                    }
                }
                if (lookDip < 0) {
                    if (lookDip < -1) { lookDip = lookDip + 1; } else {
                        lookDip = 0;
                    }
                }
            }
        }
        // Holding E in the LoadString494 or LoadString495 state lowers actionAngle by 5 per frame;
        // otherwise it climbs back by 1 per frame. With the -40 clamp, full tilt takes 8 frames
        // and the return takes 40.
        if (Input.GetKey(KeyCode.E)) {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString494()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString495())) {
                actionAngle -= 5;
            } else if (actionAngle < 0) {
                actionAngle++;
            }
        } else if (actionAngle < 0) {
            actionAngle++;
        }
        // Lean is built up by turning in FixedUpdate at 0.5 per physics step and bled off here by
        // 0.3 per frame, so it persists only while turning continues.
        if (leanAngle != 0) {
            if (leanAngle < 0) {
                if (leanAngle < -0.3f) { leanAngle = leanAngle + 0.3f; } else {
                    leanAngle = 0;
                }
            } else if (leanAngle > 0) {
                if (leanAngle > 0.3f) { leanAngle = leanAngle - 0.3f; } else {
                    leanAngle = 0;
                }
            }
        }
        // normalizedTime counts loops, so 2.37 becomes 0.37, then 11.1, then rounds to 11. During
        // a transition animFrame is forced to 0. Since no trigger below uses 0, nothing fires
        // mid-blend and every latch is released.
        animFrame = animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
        if (animator.GetAnimatorTransitionInfo(0).normalizedTime != 0) {
            animFrame = 0;
        }
        animFrame = Mathf.Round(animFrame * 30);
        // The first matching branch wins, so branch order decides which state sounds. Each branch
        // fires at fixed animFrame values and sets soundPlayed. The latch clears only once
        // animFrame leaves all of that branch's trigger values, so a trigger value held across
        // several rendered frames plays once. A trigger value skipped by a slow frame plays
        // nothing.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString496()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString497())) {
            if (!soundPlayed && animFrame == 11) {
                audioSource.pitch = Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipSoftStep, 0.05f);
                soundPlayed = true;
            }
            if (animFrame != 11) {
                soundPlayed = false;
            }
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString495()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString494())) {
            if (!soundPlayed && animFrame == 11) {
                audioSource.pitch = UnityEngine.Random.Range(1.1f, 1.25f);
                audioSource.PlayOneShot(ClipSoftStep, 0.5f);
                soundPlayed = true;
            }
            if (animFrame != 11) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString488()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString488())) {
            if (!soundPlayed && animFrame == 2) {
                audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                audioSource.PlayOneShot(ClipGrowl, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 2) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString489()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString489())) {
            if (!soundPlayed && animFrame == 2) {
                audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                audioSource.PlayOneShot(ClipSnort, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 2) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString498()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString498())) {
            if (!soundPlayed && animFrame == 2) {
                audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                audioSource.PlayOneShot(ClipHeavyStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 2) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString499()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString499())) {
            // Three triggers per loop, at frames 1, 8 and 16. For example, frame 8 plays, frame 9
            // clears the latch, and frame 16 plays again.
            if (!soundPlayed && (animFrame == 1 || animFrame == 8 || animFrame == 16)) {
                audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                audioSource.PlayOneShot(ClipGrowl, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 1 && animFrame != 8 && animFrame != 16) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString490()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString490())) {
            // Two clips start together at frame 6 under one random pitch of 1.5..2, each with its
            // own random volume.
            if (!soundPlayed && animFrame == 6) {
                audioSource.pitch = UnityEngine.Random.Range(1.5f, 2);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.1f, 0.2f));
                audioSource.PlayOneShot(ClipBreath, UnityEngine.Random.Range(0.1f, 0.3f));
                soundPlayed = true;
            } else if (animFrame != 6) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString500()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString500()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString501()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString501()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString483()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString483())) {
            if (!soundPlayed && animFrame == 2) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipLightStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (!soundPlayed && animFrame == 12) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 2 && animFrame != 12) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString502()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString502())) {
            if (!soundPlayed && animFrame == 2) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipHeavyStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (!soundPlayed && animFrame == 15) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 2 && animFrame != 15) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString503()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString503())) {
            if (!soundPlayed && animFrame == 3) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipLightStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (!soundPlayed && animFrame == 15) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 3 && animFrame != 15) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString504()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString504())) {
            if (!soundPlayed && animFrame == 3) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipHeavyStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (!soundPlayed && animFrame == 20) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 3 && animFrame != 20) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString493()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString493())) {
            if (!soundPlayed && animFrame == 3) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipLightStep, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (!soundPlayed && animFrame == 5) {
                audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                audioSource.PlayOneShot(ClipThud, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 3 && animFrame != 5) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString506()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString506())) {
            if (!soundPlayed && animFrame == 4) {
                if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString506()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString506())) {
                    audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                    audioSource.PlayOneShot(ClipGrowl, UnityEngine.Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
            } else if (!soundPlayed && (animFrame == 10 || animFrame == 25)) {
                audioSource.pitch = UnityEngine.Random.Range(1.1f, 1.25f);
                audioSource.PlayOneShot(ClipSoftStep, UnityEngine.Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            } else if (animFrame != 4 && animFrame != 10 && animFrame != 25) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString507()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString507()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString508()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString508())) {
            if (!soundPlayed && animFrame == 4) {
                audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                audioSource.PlayOneShot(ClipBreath, UnityEngine.Random.Range(0.5f, 0.75f));
                soundPlayed = true;
            } else if (animFrame != 4) {
                soundPlayed = false;
            }
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString484()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString484()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString485()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString485())) {
            if (!soundPlayed && animFrame == 4) {
                audioSource.pitch = UnityEngine.Random.Range(0.75f, 1);
                audioSource.PlayOneShot(ClipSoftStep, UnityEngine.Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            } else if (animFrame != 4) {
                soundPlayed = false;
            }
        } else {
            // LoadString487 sounds at frames 4 and 20 only while sequenceDone is false. Once
            // animFrame passes 20 the flag is set, muting later loops of that state. Seeing
            // LoadString509 as current or next clears the flag again.
            if (sequenceDone == false && (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString487()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString487()))) {
                if (!soundPlayed && animFrame == 4) {
                    audioSource.pitch = UnityEngine.Random.Range(0.75f, 1);
                    audioSource.PlayOneShot(ClipLightStep, UnityEngine.Random.Range(0.5f, 1));
                    soundPlayed = true;
                }
                if (!soundPlayed && animFrame == 20) {
                    // No pitch is set here, so this clip uses whatever pitch the last sound left
                    // on audioSource.
                    audioSource.PlayOneShot(ClipSoftStep, UnityEngine.Random.Range(0.5f, 1));
                    soundPlayed = true;
                } else if (animFrame != 4 && animFrame != 20) {
                    soundPlayed = false;
                }
                if (animFrame > 20) { sequenceDone = true; }
            } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString509()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString509())) {
                sequenceDone = false;
                if (!soundPlayed && animFrame == 1) {
                    audioSource.pitch = UnityEngine.Random.Range(1, 1.25f);
                    audioSource.PlayOneShot(ClipHeavyStep, UnityEngine.Random.Range(0.5f, 1));
                    soundPlayed = true;
                } else if (animFrame != 1) {
                    soundPlayed = false;
                }
            }
        }
    }

    /// <summary>
    /// Runs after the Animator has written this frame's pose, so each *= adds an offset on top of
    /// the animated rotation rather than accumulating, provided the Animator drives these bones
    /// every frame. Each multiply rotates about the bone's already-rotated local axes, so the order
    /// side, lean, action, pitch, dip affects the result.
    /// </summary>
    void LateUpdate() {
        leanAngle = Mathf.Clamp(leanAngle, -7.5f, 7.5f);
        // LoadString505 and LoadString506 narrow yaw to ±7.5 and dip to -20..0; all other states
        // allow ±15.5 and -40..0. Pitch is limited to 0..9 in both cases.
        if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString506()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString506())) {
            lookYaw = Mathf.Clamp(lookYaw, -7.5f, 7.5f);
            lookPitch = Mathf.Clamp(lookPitch, 0, 9);
            lookDip = Mathf.Clamp(lookDip, -20, 0);
        } else {
            lookYaw = Mathf.Clamp(lookYaw, -15.5f, 15.5f);
            lookPitch = Mathf.Clamp(lookPitch, 0, 9);
            lookDip = Mathf.Clamp(lookDip, -40, 0);
        }
        // The -40..0 range matches Update's rates: 8 frames to full tilt and 40 frames back.
        actionAngle = Mathf.Clamp(actionAngle, -40, 0);
        // sideAngle is twice the yaw minus the lean, clamped to ±15.5. Yaw 5 with lean 3 gives 7;
        // yaw 10 with lean -7.5 gives 27.5, which is clipped to 15.5.
        sideAngle = lookYaw - leanAngle; sideAngle += lookYaw; sideAngle = Mathf.Clamp(sideAngle, -15.5f, 15.5f);
        lookBone1.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone2.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone3.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone4.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone5.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone6.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        // lookBone7 and lookBone8 take double the side angle and lookBone10 takes half, so a
        // clamped 15.5 turns them 31 and 7.75 degrees.
        lookBone7.transform.localRotation *= Quaternion.AngleAxis(sideAngle * 2, new Vector3(0, 0, -1));
        lookBone8.transform.localRotation *= Quaternion.AngleAxis(sideAngle * 2, new Vector3(0, 0, -1));
        lookBone9.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        lookBone10.transform.localRotation *= Quaternion.AngleAxis(sideAngle / 2, new Vector3(0, 0, -1));
        lookBone11.transform.localRotation *= Quaternion.AngleAxis(sideAngle, new Vector3(0, 0, -1));
        // All nine leanBone bones roll by the same leanAngle about local -Z, at most ±7.5 degrees.
        leanBone1.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone2.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone3.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone4.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone5.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone6.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone7.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone8.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        leanBone9.transform.localRotation *= Quaternion.AngleAxis(leanAngle, new Vector3(0, 0, -1));
        // actionBone tilts about local -X by actionAngle, which is always 0 or negative after the
        // clamp.
        actionBone.transform.localRotation *= Quaternion.AngleAxis(actionAngle, new Vector3(-1, 0, 0));
        // Pitch about local -X is applied to every lookBone after the side turn.
        lookBone1.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone2.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone3.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone4.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone5.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone6.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone7.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone8.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone9.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone10.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        lookBone11.transform.localRotation *= Quaternion.AngleAxis(lookPitch, new Vector3(-1, 0, 0));
        // Dip is applied as is on lookBone1, lookBone7 and lookBone8, and negated on lookBone11
        // and both counterBone bones. counterBone2 turns about -Y instead of -X.
        lookBone1.transform.localRotation *= Quaternion.AngleAxis(lookDip, new Vector3(-1, 0, 0));
        counterBone1.transform.localRotation *= Quaternion.AngleAxis(-lookDip, new Vector3(-1, 0, 0));
        counterBone2.transform.localRotation *= Quaternion.AngleAxis(-lookDip, new Vector3(0, -1, 0));
        lookBone7.transform.localRotation *= Quaternion.AngleAxis(lookDip, new Vector3(-1, 0, 0));
        lookBone8.transform.localRotation *= Quaternion.AngleAxis(lookDip, new Vector3(-1, 0, 0));
        lookBone11.transform.localRotation *= Quaternion.AngleAxis(-lookDip, new Vector3(-1, 0, 0));
    }

    /// <summary>
    /// The first branch matching the current or next state wins. Unmatched states leave moveSpeed
    /// as it is and do not move the object. Translate distances are per step, while the speed ramps
    /// use Time.deltaTime, which in FixedUpdate is the fixed step: at 0.02 s, a 0.5 per second ramp
    /// adds 0.01 per step and reaches 0.2 from rest in 20 steps.
    /// </summary>
    void FixedUpdate() {
        scale = transform.localScale.x;
        // Physics.gravity is global, so this sets gravity for every rigidbody in the scene from
        // this object's x scale: scale 1 gives -40, scale 0.5 gives -20.
        Physics.gravity = new Vector3(0, -scale * 40, 0);
        if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString496()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString496())) {
            // A and D turn 2 degrees per step about the up axis and push leanAngle by 0.5. Update
            // bleeds that lean off and LateUpdate clamps it.
            if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            // Eases toward 0.2 from either side, so speed carried over from another state settles
            // here.
            if (moveSpeed < 0.2f) {
                moveSpeed = moveSpeed + Time.deltaTime * 0.5f;
            } else if (moveSpeed > 0.2f) {
                moveSpeed = moveSpeed - Time.deltaTime * 0.5f;
            }
            // Translate defaults to local space, so the object moves along its own forward axis by
            // moveSpeed times scale.
            transform.Translate(0, 0, moveSpeed * scale);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString497()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString497())) {
            // The A and D pairing is swapped relative to the forward branch, and the Translate
            // below moves backward.
            if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            if (moveSpeed < 0.2f) {
                moveSpeed = moveSpeed + Time.deltaTime * 0.5f;
            } else if (moveSpeed > 0.2f) {
                moveSpeed = moveSpeed - Time.deltaTime * 0.5f;
            }
            transform.Translate(0, 0, -moveSpeed * scale);
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString505()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString506()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString506()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString502()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString502()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString503()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString503())) {
            if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            if (moveSpeed < 0.4f) {
                moveSpeed = moveSpeed + Time.deltaTime * 2.5f;
            }
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString502())) {
                if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8) {
                    moveSpeed = 0;
                }
            }
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString503()) && moveSpeed > 0.2f) {
                moveSpeed = moveSpeed - Time.deltaTime * 2.5f;
            }
            transform.Translate(0, 0, moveSpeed * scale);
        } else if (animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString495()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString495())) {
            if (Input.GetKey(KeyCode.Mouse1)) {
                transform.localRotation *= Quaternion.AngleAxis(lookYaw, new Vector3(0, 1, 0));
            }
            if (moveSpeed < 0.1f) {
                moveSpeed = moveSpeed + Time.deltaTime * 0.5f;
            } else if (moveSpeed > 0.1f) {
                moveSpeed = moveSpeed - Time.deltaTime * 0.5f;
            }
            transform.Translate(moveSpeed * scale, 0, 0);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString494()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString494())) {
            if (Input.GetKey(KeyCode.Mouse1)) {
                transform.localRotation *= Quaternion.AngleAxis(lookYaw, new Vector3(0, 1, 0));
            }
            if (moveSpeed < 0.1f) {
                moveSpeed = moveSpeed + Time.deltaTime * 0.5f;
            } else if (moveSpeed > 0.1f) {
                moveSpeed = moveSpeed - Time.deltaTime * 0.5f;
            }
            transform.Translate(-moveSpeed * scale, 0, 0);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString507()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString507())) {
            animator.SetBool(StringTable.LoadString481(), false);
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5) {
                if (liftSpeed < 0.5f) {
                    liftSpeed = liftSpeed + (Time.deltaTime * 10);
                }
            }
            transform.Translate(0, liftSpeed * scale, 0);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString508()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString508())) {
            animator.SetBool(StringTable.LoadString481(), false);
            if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f) {
                if (liftSpeed < 0.5f) {
                    liftSpeed = liftSpeed + (Time.deltaTime * 10);
                }
            }
            if (moveSpeed < 0.2f) {
                moveSpeed = moveSpeed + (Time.deltaTime * 10);
            }
            transform.Translate(0, liftSpeed * scale, moveSpeed * scale);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString482()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString482()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString483()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString483())) {
            if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            if (liftSpeed > 0) {
                liftSpeed = liftSpeed - Time.deltaTime * 2;
            }
            if (moveSpeed > 0) {
                moveSpeed = moveSpeed - Time.deltaTime * 0.01f;
            }
            transform.Translate(0, liftSpeed * scale, moveSpeed * scale);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString484()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString484()) || animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString485()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString485())) {
            liftSpeed = 0;
            if (Input.GetKey(KeyCode.A)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                leanAngle += 0.5f;
            } else if (Input.GetKey(KeyCode.D)) {
                transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                leanAngle -= 0.5f;
            }
            // && binds tighter than ||, so speed rises when it is under 0.2 with LoadString485
            // current, or whenever LoadString485 is next regardless of speed. Otherwise it is set
            // to 0.
            if (moveSpeed < 0.2f && animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString485()) || animator.GetNextAnimatorStateInfo(0).IsName(StringTable.LoadString485())) {
                moveSpeed = moveSpeed + (Time.deltaTime * 2.5f);
            } else {
                moveSpeed = 0;
            }
            transform.Translate(0, liftSpeed * scale, moveSpeed * scale);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString504())) {
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4) {
                if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.9) {
                    if (Input.GetKey(KeyCode.A)) {
                        transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, -1, 0));
                        leanAngle += 0.5f;
                    } else if (Input.GetKey(KeyCode.D)) {
                        transform.localRotation *= Quaternion.AngleAxis(2, new Vector3(0, 1, 0));
                        leanAngle -= 0.5f;
                    }
                    if (moveSpeed < 0.2f) {
                        moveSpeed = moveSpeed + Time.deltaTime * 5;
                    }
                } else {
                    moveSpeed = 0;
                }
            } else {
                moveSpeed = 0;
            }
            transform.Translate(0, 0, moveSpeed * scale);
        } else if (animator.GetCurrentAnimatorStateInfo(0).IsName(StringTable.LoadString510())) {
            moveSpeed = 0;
            transform.Translate(0, 0, moveSpeed * scale);
        }
    }
}
