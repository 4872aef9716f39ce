/*
 * Drives a rigged character from keyboard and mouse. Update turns key state into Animator
 * parameters, eases the mouse-look and lean values back toward zero, and plays one-shot clips at
 * fixed frame indices of the current layer-0 animation. LateUpdate adds look and lean rotations on
 * top of the pose the Animator has just written. FixedUpdate turns and moves the object according
 * to which named states are current or next. OnGUI cycles skins, face textures and forced LOD
 * levels and draws a key help panel. The bone transforms found in Awake, lookYaw, lookPitch,
 * turnLean and moveSpeed are the state these callbacks share.
 */
using UnityEngine;

public class dime_cs : MonoBehaviour
{
    /// <summary>
    /// Bone transforms looked up by path in Awake. LateUpdate rotates every one of them each frame,
    /// so each path must exist under this object.
    /// </summary>
    private Transform leftFinger;
    private Transform leftHand;
    private Transform leftForearm;
    private Transform leftUpperArm;
    private Transform leftClavicle;
    private Transform head;
    private Transform skull;
    private Transform neck;
    private Transform chest;

    /// <summary>
    /// leanHead, leanSkull and leanNeck use the same paths as head, skull and neck, so they are
    /// second references to those bones, not separate bones.
    /// </summary>
    private Transform rightFinger;
    private Transform rightHand;
    private Transform rightForearm;
    private Transform rightUpperArm;
    private Transform rightClavicle;
    private Transform leanHead;
    private Transform leanSkull;
    private Transform leanNeck;
    private Transform upperSpine;

    /// <summary>
    /// Yaw offset in degrees from mouse dragging. It grows by twice the Mouse X axis each frame,
    /// eases back 0.25 per frame, and LateUpdate clamps it to ±30.
    /// </summary>
    private float lookYaw;
    /// <summary>
    /// Pitch counterpart of lookYaw. It eases back 0.5 per frame and is clamped to ±15.
    /// </summary>
    private float lookPitch;
    /// <summary>
    /// Lean in degrees. FixedUpdate builds it while turning (0.2 or 0.5 per step), Update decays it
    /// by 0.1 per frame, and LateUpdate clamps it to ±10.
    /// </summary>
    private float turnLean = 0f;
    /// <summary>
    /// Integer frame index from 0 to 30 within the current loop of the layer-0 state. The sound
    /// triggers in Update compare against it.
    /// </summary>
    private float animFrame;
    private float sideAngle;
    /// <summary>
    /// LateUpdate clamps this to -20..0 and applies it as the chest's X rotation.
    /// </summary>
    private float chestPitch;
    private bool lookBlocked = false;

    /// <summary>
    /// One latch shared by every sound branch. A latch set in one state carries into the next state
    /// until a frame lands on an index that is not one of that branch's trigger values.
    /// </summary>
    private bool soundPlayed;
    private bool sequenceDone;
    /// <summary>
    /// Cycles 0, 1, 2, so skinTextures needs at least three entries.
    /// </summary>
    private int skinIndex;
    /// <summary>
    /// Selects which of the four LOD buttons OnGUI shows next (0..3).
    /// </summary>
    private int lodStep;
    /// <summary>
    /// Cycles 0 to 15, so secondaryTextures needs at least sixteen entries.
    /// </summary>
    private int faceIndex;
    private string triangleInfo;
    private Animator animator;
    private AudioSource audioSource;
    private LODGroup lodGroup;
    /// <summary>
    /// OnGUI indexes entries 0, 1 and 2. At least three skinned renderers must be found, and each
    /// needs a second material slot for the face texture.
    /// </summary>
    private SkinnedMeshRenderer[] meshRenderers;
    public Texture[] skinTextures;
    public Texture[] secondaryTextures;

    /// <summary>
    /// Inspector-assigned clips played by Update with PlayOneShot. Most calls set audioSource.pitch
    /// first, and that pitch stays on the source until the next call changes it.
    /// </summary>
    public AudioClip stepSoftClip;
    public AudioClip growlClip;
    public AudioClip stepHardClip;
    public AudioClip chirpClip;
    public AudioClip flapClip;
    public AudioClip squawkClip;
    public AudioClip peckClip;
    public AudioClip purrClip;
    public AudioClip landClip;

    void Awake()
    {
        // LODGroup, AudioSource and Animator are all read from this same GameObject. Later
        // callbacks use them without null checks.
        lodGroup = GetComponent<LODGroup>();

        // A slash-separated path makes Transform.Find walk down the child hierarchy one named
        // level at a time. It returns null if any level is missing.
        chest = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest");
        audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();

        leftFinger = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm" + "/" + "L_Hand" + "/" + "L_Finger");
        leftHand = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm" + "/" + "L_Hand");
        leftForearm = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm");
        leftUpperArm = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm");
        leftClavicle = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle");
        head = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head");
        // Below Head the path passes through a second node named Reference before Skull.
        skull = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head" + "/" + "Reference" + "/" + "Skull");
        neck = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck");

        rightFinger = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm" + "/" + "R_Hand" + "/" + "R_Finger");
        rightHand = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm" + "/" + "R_Hand");
        rightForearm = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm");
        rightUpperArm = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm");
        rightClavicle = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle");
        // Looked up again with the same paths as head, skull and neck, so LateUpdate applies both
        // the look rotation and the lean roll to these bones.
        leanHead = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head");
        leanSkull = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head" + "/" + "Reference" + "/" + "Skull");
        leanNeck = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck");
        upperSpine = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2");

        // Children are searched in hierarchy order, and that order decides which renderer is index
        // 0, 1 and 2 in OnGUI.
        meshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
    }

    /// <summary>
    /// OnGUI can run several times per frame for different GUI events. GUI.Button returns true only
    /// on the event that completes a click, so each click advances a cycle once.
    /// </summary>
    void OnGUI()
    {

        if (GUI.Button(new Rect(5, 40, 40, 20), "Skin_Sel"))
        {
            // Advances 0→1→2, then wraps back to 0.
            if (skinIndex != 2)
            {
                skinIndex++;
            }
            else
            {
                skinIndex = 0;
            }
            // Writing through .material gives each renderer its own material instance, so the
            // shared material asset is left unchanged.
            meshRenderers[0].material.mainTexture = skinTextures[skinIndex];
            meshRenderers[1].material.mainTexture = skinTextures[skinIndex];
            meshRenderers[2].material.mainTexture = skinTextures[skinIndex];
        }
        if (GUI.Button(new Rect(50, 40, 40, 20), "Face_sel"))
        {
            // Advances 0 to 15, then wraps to 0 on the click after 15.
            if (faceIndex != 15)
            {
                faceIndex++;
            }
            else
            {
                faceIndex = 0;
            }
            // Index 1 is the second material slot on each renderer, which is the one the face
            // texture goes into.
            meshRenderers[0].materials[1].mainTexture = secondaryTextures[faceIndex];
            meshRenderers[1].materials[1].mainTexture = secondaryTextures[faceIndex];
            meshRenderers[2].materials[1].mainTexture = secondaryTextures[faceIndex];
        }

        // The first visible renderer of the three supplies the count: a mesh with 3000 triangle
        // indices shows "1000 Tris". If none is visible, triangleInfo keeps its previous text,
        // which is null before the first visible frame.
        if (meshRenderers[0].isVisible)
        {
            triangleInfo = (meshRenderers[0].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }
        else if (meshRenderers[1].isVisible)
        {
            triangleInfo = (meshRenderers[1].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }
        else if (meshRenderers[2].isVisible)
        {
            triangleInfo = (meshRenderers[2].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }


        // Each click forces the level named on the button and shows the next button. The fourth
        // click calls ForceLOD(-1), which returns the LODGroup to choosing levels by itself, and
        // the cycle restarts at LOD0.
        switch (lodStep)
        {
            case 0:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD0  :  " + triangleInfo))
                {
                    lodGroup.ForceLOD(0); lodStep = 1;
                }
                break;
            case 1:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD1  :  " + triangleInfo))
                {
                    lodGroup.ForceLOD(1); lodStep = 2;
                }
                break;

            case 2:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD2  :  " + triangleInfo))
                {
                    lodGroup.ForceLOD(2); lodStep = 3;
                }
                break;

            case 3:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD3  :  " + triangleInfo))
                {
                    lodGroup.ForceLOD(-1); lodStep = 0;
                }
                break;
        }



        // The help panel is display only. The key handling in Update does not read it.
        GUI.Box(new Rect(0, 170, 200, 380), "Shortcut Key");
        GUI.Label(new Rect(5, 200, Screen.width, Screen.height), "W : Run");
        GUI.Label(new Rect(5, 220, Screen.width, Screen.height), "Shift + W : Tired Run");
        GUI.Label(new Rect(5, 240, Screen.width, Screen.height), "Shift : Walk");
        GUI.Label(new Rect(5, 260, Screen.width, Screen.height), "Space : Left Close :");
        GUI.Label(new Rect(5, 280, Screen.width, Screen.height), "                     Right Close : E");
        GUI.Label(new Rect(5, 300, Screen.width, Screen.height), "1,2 : Left Punch");
        GUI.Label(new Rect(5, 320, Screen.width, Screen.height), "3,4 : Right Punch");
        GUI.Label(new Rect(5, 340, Screen.width, Screen.height), "5 : Kick");
        GUI.Label(new Rect(5, 360, Screen.width, Screen.height), "6 : Kick 2");
        GUI.Label(new Rect(5, 380, Screen.width, Screen.height), "Back(Change Clothes)");
        GUI.Label(new Rect(5, 400, Screen.width, Screen.height), "(Space + W : Sky Jump)");
        GUI.Label(new Rect(5, 420, Screen.width, Screen.height), "Mouse_Scroll : Camera Zoom");
        GUI.Label(new Rect(5, 440, Screen.width, Screen.height), "Mouse_Left_Drag : Dime Look");

    }

    /// <summary>
    /// Order within a frame: Animator parameters are set first, then look easing, the jump-state
    /// block, lean decay, and finally the frame index and sound triggers that read the Animator
    /// state.
    /// </summary>
    void Update()
    {

        // The first matching branch wins. Space+W gives 2 even when Shift is also held, W+A gives
        // 1 with no sideways value, and Shift without W or S falls through to 0.
        if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W))
        {
            animator.SetInteger("Mov_int", 2);
        }
        else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
        {
            animator.SetInteger("Mov_int", 3);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            animator.SetInteger("Mov_int", 1);
        }
        else if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.S))
        {
            animator.SetInteger("Mov_int", -2);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            animator.SetInteger("Mov_int", -1);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            animator.SetInteger("Mov_int", 10);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            animator.SetInteger("Mov_int", -10);
        }

        else if (Input.GetKey(KeyCode.Space))
        {
            animator.SetInteger("Mov_int", 100);
        }
        else
        {
            animator.SetInteger("Mov_int", 0);
        }

        // Mouse0 is held-state only: the bool is true exactly while the button is down.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            animator.SetBool("Change_Cloth_bool", true);
        }
        else
        {
            animator.SetBool("Change_Cloth_bool", false);
        }


        // Held-state like the cloth bool. Releasing E clears LR_Punch.
        if (Input.GetKey(KeyCode.E))
        {
            animator.SetBool("LR_Punch", true);
        }
        else
        {
            animator.SetBool("LR_Punch", false);
        }

        // Lower digits take priority when several are held. Attack_int returns to 0 on the first
        // frame that no digit key is held.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            animator.SetInteger("Attack_int", 1);
        }
        else if (Input.GetKey(KeyCode.Alpha2))
        {
            animator.SetInteger("Attack_int", 2);
        }
        else if (Input.GetKey(KeyCode.Alpha3))
        {
            animator.SetInteger("Attack_int", 3);
        }
        else if (Input.GetKey(KeyCode.Alpha4))
        {
            animator.SetInteger("Attack_int", 4);
        }
        else if (Input.GetKey(KeyCode.Alpha5))
        {
            animator.SetInteger("Attack_int", 5);
        }
        else if (Input.GetKey(KeyCode.Alpha6))
        {
            animator.SetInteger("Attack_int", 6);
        }
        else
        {
            animator.SetInteger("Attack_int", 0);
        }

        // Mouse-look is ignored while lookBlocked is set. That flag is recomputed from the jump
        // states every frame at line 330, so it lasts only as long as a jump state is playing.
        if (Input.GetKey(KeyCode.Mouse1) && !lookBlocked)
        {
            // The axes accumulate per frame with no clamp here. LateUpdate writes the clamped
            // value back, so the stored offset never stays beyond ±30 yaw or ±15 pitch.
            lookYaw += Input.GetAxis("Mouse X") * 2f;
            lookPitch += Input.GetAxis("Mouse Y") * 2f;
        }
        else if (lookYaw != 0 || lookPitch != 0)
        {
            if (lookYaw < 0)
            {
                if (lookYaw < -0.25)
                {
                    lookYaw += 0.25f;
                }
                else
                {
                    lookYaw = 0;
                }
            }
            else if (lookYaw > 0)
            {
                if (lookYaw > 0.25)
                {
                    lookYaw -= 0.25f;
                }
                else
                {
                    lookYaw = 0;
                }
            }

            if (lookPitch < 0)
            {
                if (lookPitch < -0.5f)
                {
                    lookPitch += 0.5f;
                }
                else
                {
                    lookPitch = 0;
                    lookBlocked = false;
                }
            }
            else if (lookPitch > 0)
            {
                if (lookPitch > 0.5f)
                {
                    lookPitch -= 0.5f;
                }
                else
                {
                    lookPitch = 0;
                    lookBlocked = false;
                }
            }
        }

        // Only the current layer-0 state is checked, so the block starts when a jump state becomes
        // current and lifts on the first frame it is no longer current.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpLToR") || animator.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpRToL") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpB") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpF") || animator.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpB") || animator.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpF"))
        {
            lookBlocked = true;
        }
        else
        {
            lookBlocked = false;
        }

        // Lean decays only while Mov_int is neither 1 nor 3. While W alone or Shift+W is held, the
        // lean keeps whatever value FixedUpdate gave it. A lean of 10 otherwise takes 100 frames
        // to reach 0.
        if (animator.GetInteger("Mov_int") != 1 && animator.GetInteger("Mov_int") != 3)
        {
            if (turnLean != 0)
            {
                if (turnLean < 0)
                {
                    if (turnLean < -0.1f)
                    {
                        turnLean += 0.1f;
                    }
                    else
                    {
                        turnLean = 0;
                    }
                }
                else if (turnLean > 0)
                {
                    if (turnLean > 0.1f)
                    {
                        turnLean -= 0.1f;
                    }
                    else
                    {
                        turnLean = 0;
                    }
                }
            }
        }

        // Keeps the fractional part of the loop count. A normalizedTime of 2.4 gives 0.4, which
        // scales to index 12.
        animFrame = animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
        // Any layer-0 transition in progress forces index 0. No branch below uses 0 as a trigger,
        // so nothing plays during a blend, and most branches clear the latch instead.
        if (animator.GetAnimatorTransitionInfo(0).normalizedTime != 0)
        {
            animFrame = 0;
        }
        // The index runs from 0 to 30, and each index covers about 1/30 of the loop. A frame whose
        // rounded index skips a trigger value plays nothing for that trigger in that loop.
        animFrame = Mathf.Round(animFrame * 30);

        // Walk states, checked as current or next, share soft steps at indices 8 and 22.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("W_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("W_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("B_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("B_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("L_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("L_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("R_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("R_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LW_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("LB_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LB_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RW_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("RW_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RB_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("RB_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RR_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("RR_Walk"))
        {
            // LW_Walk also plays a hard step at index 4, with higher pitch and louder volume than
            // the soft steps.
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LW_Walk"))
            {
                // soundPlayed latches after a sound plays, so frames that round to the same index
                // don't replay it. Each branch clears the latch only once the index leaves all of
                // its trigger values.
                if (animFrame == 4 && soundPlayed == false)
                {
                    audioSource.pitch = Random.Range(1f, 1.25f);
                    audioSource.PlayOneShot(stepHardClip, Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
            }
            if (soundPlayed == false)
            {
                if (animFrame == 8 || animFrame == 22)
                {
                    audioSource.pitch = Random.Range(0.8f, 1f);
                    audioSource.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                    soundPlayed = true;
                }
            }
            if (animFrame != 4 && animFrame != 8 && animFrame != 22)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || animator.GetNextAnimatorStateInfo(0).IsName("W_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || animator.GetNextAnimatorStateInfo(0).IsName("W_Run2") || animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Run") || animator.GetNextAnimatorStateInfo(0).IsName("LW_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("RW_Run") || animator.GetNextAnimatorStateInfo(0).IsName("RW_Run"))
        {
            // Run states play a single soft step per loop, at index 20.
            if (animFrame == 20 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(0.75f, 1f);
                audioSource.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            else if (animFrame != 20)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Walk_Start") || animator.GetNextAnimatorStateInfo(0).IsName("Walk_Start") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Start") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Start"))
        {
            // Run_Start adds a flap at index 5. Both start states play a squawk at 3 and soft
            // steps at 8 and 22. Because the latch clears only outside 3, 5, 8 and 22, the flap at
            // 5 after the squawk at 3 plays only if some frame lands on index 4 in between.
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Start") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Start"))
            {
                if (animFrame == 5 && soundPlayed == false)
                {
                    audioSource.pitch = Random.Range(0.8f, 1.25f);
                    audioSource.PlayOneShot(flapClip, Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
            }
            if (animFrame == 3 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(0.8f, 1f);
                audioSource.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            if (soundPlayed == false)
            {
                if (animFrame == 8 || animFrame == 22)
                {
                    audioSource.pitch = Random.Range(0.8f, 1f);
                    audioSource.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                    soundPlayed = true;
                }
            }
            if (animFrame != 3 && animFrame != 5 && animFrame != 8 && animFrame != 22)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Slow") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Slow") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Stop") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Stop"))
        {
            // Slowing and stopping from a run: a flap at index 4 and a peck at index 11, each with
            // its own pitch and volume range.
            if (animFrame == 4 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(0.75f, 1f);
                audioSource.PlayOneShot(flapClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            if (animFrame == 11 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(peckClip, Random.Range(0.75f, 1f));
                soundPlayed = true;
            }
            else if (animFrame != 4 && animFrame != 11)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Walk_Stop") || animator.GetNextAnimatorStateInfo(0).IsName("Walk_Stop"))
        {
            // Same pattern as the run stop, but the flap comes earlier, at index 3.
            if (animFrame == 3 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(0.75f, 1f);
                audioSource.PlayOneShot(flapClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            if (animFrame == 11 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(peckClip, Random.Range(0.75f, 1f));
                soundPlayed = true;
            }
            else if (animFrame != 3 && animFrame != 11)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("LClose_Punch") || animator.GetCurrentAnimatorStateInfo(0).IsName("RClose_Punch") || animator.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpF"))
        {

            if (animFrame == 5 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.25f);
                audioSource.PlayOneShot(growlClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            else if (animFrame != 5)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("RR_Punch") || animator.GetCurrentAnimatorStateInfo(0).IsName("LL_ReceivePunch"))
        {
            if (animFrame == 5 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.25f);
                audioSource.PlayOneShot(chirpClip, Random.Range(0.75f, 1f));
                soundPlayed = true;
            }
            else if (animFrame != 5)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Sky_Attack"))
        {
            if (animFrame == 10 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }

            if (animFrame == 15 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            if (animFrame == 20 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            else if (animFrame != 10 && animFrame != 15 && animFrame != 20)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpF"))
        {
            if (animFrame == 3 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            else if (animFrame != 3)
            {
                soundPlayed = false;
            }
        }

        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpLToR") || animator.GetNextAnimatorStateInfo(0).IsName("CL_JumpLToR"))
        {
            if (animFrame == 5 && soundPlayed == false)
            {
                audioSource.pitch = Random.Range(1f, 1.5f);
                audioSource.PlayOneShot(purrClip, Random.Range(0.4f, 0.6f));
                soundPlayed = true;
            }
            else if (animFrame != 5)
            {
                soundPlayed = false;
            }
        }

        else
        {
            // The Run_FH/Run_FL sounds play only until the index passes 25. After that sequenceDone
            // stays true until a B_Attack or LAtk_Punch state clears it at line 608.
            if (sequenceDone == false && (animator.GetCurrentAnimatorStateInfo(0).IsName("Run_FH") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_FL")))
            {
                // Chirp at index 2 and soft step at 22, once per loop while sequenceDone is false.
                if (animFrame == 2 && soundPlayed == false)
                {
                    audioSource.pitch = Random.Range(0.75f, 1f);
                    audioSource.PlayOneShot(chirpClip, Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
                else if (animFrame == 22 && soundPlayed == false)
                {
                    // No pitch is set here, so this step plays at whatever pitch the previous
                    // one-shot left on the source.
                    audioSource.PlayOneShot(stepSoftClip, Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
                else if (animFrame != 2 && animFrame != 22)
                {
                    soundPlayed = false;
                }

                // Once the index passes 25, later loops of Run_FH or Run_FL stay silent.
                if (animFrame > 25)
                {
                    sequenceDone = true;
                }
            }
            else if (animator.GetCurrentAnimatorStateInfo(0).IsName("B_Attack") || animator.GetCurrentAnimatorStateInfo(0).IsName("LAtk_Punch"))
            {
                if (animFrame == 5 && soundPlayed == false)
                {
                    audioSource.pitch = Random.Range(0.75f, 1.25f);
                    audioSource.PlayOneShot(stepHardClip, Random.Range(0.75f, 1f));
                    soundPlayed = true;
                }
                else if (animFrame != 5)
                {
                    soundPlayed = false;
                }
                // Cleared on every frame spent in B_Attack or LAtk_Punch, which re-arms the
                // Run_FH/Run_FL sounds.
                sequenceDone = false;
            }
        }
    }

    /// <summary>
    /// Runs after the Animator writes this frame's pose. For bones the clips drive, the
    /// multiplications below add offsets to the animated rotation each frame instead of piling up
    /// from frame to frame.
    /// </summary>
    void LateUpdate()
    {
        // The clamps write back into the fields, so they also bound what Update and FixedUpdate
        // add on the next frame.
        turnLean = Mathf.Clamp(turnLean, -10, 10);
        chestPitch = Mathf.Clamp(chestPitch, -20, 0);
        lookYaw = Mathf.Clamp(lookYaw, -30, 30);
        lookPitch = Mathf.Clamp(lookPitch, -15, 15);

        // The sideways look is the mouse offset minus the turn lean. For example, lookYaw = 30
        // and turnLean = -10 give 40, which the next clamp cuts to 30.
        sideAngle = lookYaw;
        sideAngle -= turnLean;
        sideAngle = Mathf.Clamp(sideAngle, -30, 30);

        // Neck, head and skull are in both the L and R lists, so they take this look rotation and
        // then the -turnLean roll at lines 637-639 in the same frame.
        leftClavicle.transform.localRotation *= Quaternion.Euler(new Vector3(-lookPitch, 0f, -sideAngle));
        head.transform.localRotation *= Quaternion.Euler(new Vector3(-lookPitch, 0f, -sideAngle));
        skull.transform.localRotation *= Quaternion.Euler(new Vector3(-lookPitch, 0f, -sideAngle));
        neck.transform.localRotation *= Quaternion.Euler(new Vector3(-lookPitch, 0f, -sideAngle));
        // The left arm chain rolls by +turnLean about each bone's own Z axis. Each child inherits
        // its parent's roll, so the bend along the chain exceeds turnLean.
        leftFinger.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, turnLean));
        leftHand.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, turnLean));
        leftForearm.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, turnLean));
        leftUpperArm.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, turnLean));
        // The right arm rolls by -turnLean, mirroring the left arm.
        rightFinger.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        rightHand.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        rightForearm.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        rightUpperArm.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        rightClavicle.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        // Neck, head, skull and upper spine lean opposite to the left arm's roll.
        leanHead.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        leanSkull.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        leanNeck.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        upperSpine.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -turnLean));
        // Applied last, after the other bones.
        chest.transform.localRotation *= Quaternion.Euler(new Vector3(chestPitch, 0, 0));
    }

    private float scale;
    /// <summary>
    /// Shared by every movement branch and measured in units per physics step before scaling. When
    /// no branch matches, it keeps its value without moving the object, so the next moving state
    /// starts from the old speed.
    /// </summary>
    private float moveSpeed;

    /// <summary>
    /// Time.deltaTime here gives the fixed timestep, so moveSpeed changes by the same amount every
    /// physics step whatever the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        // Only the X component is read, so non-uniform scale uses the X axis for gravity and step
        // size.
        scale = transform.localScale.x;

        // Physics.gravity is global, so this changes gravity for every rigidbody in the scene. At
        // scale 1 it is -40 on Y, and at scale 0.5 it is -20.
        Physics.gravity = new Vector3(0f, -scale * 40f, 0f);

        // Forward movement states, matched as current or next.
        if (animator.GetNextAnimatorStateInfo(0).IsName("W_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || animator.GetNextAnimatorStateInfo(0).IsName("LW_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("LR_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LR_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("L_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("L_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("W_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("W_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LW_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk"))
        {
            // Only W_Run and LW_Run as the current state have steering gated by loop time.
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("LW_Run"))
            {
                if (Input.GetKey(KeyCode.A))
                {
                    // In these run states, steering happens only during the first 80% of each
                    // loop of the clip. The lean still builds up for the whole time the key
                    // is held.
                    if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        // One degree per physics step, about 50 degrees per second at a 0.02 s
                        // step. A turns around -Y and D around +Y.
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    }
                    // Turning with A builds positive lean and D negative. At 0.2 per step, the ±10
                    // clamp is reached after 50 steps.
                    turnLean += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    }
                    turnLean -= 0.2f;
                }
            }
            else
            {
                if (Input.GetKey(KeyCode.A))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    turnLean += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    turnLean -= 0.2f;
                }
            }


            // The speed drifts toward 0.1: it rises at 0.5 per second and falls at 1 per second.
            // From 0 at a 0.02 s step it gains 0.01 per step and reaches 0.1 in about 10 steps,
            // then hovers near it.
            if (moveSpeed < 0.1f)
            {
                moveSpeed += Time.deltaTime * 0.5f;
            }
            else if (moveSpeed > 0.1f)
            {
                moveSpeed -= Time.deltaTime * 1f;
            }

            // An upcoming close punch brakes at an extra 0.9 per second.
            if (animator.GetNextAnimatorStateInfo(0).IsName("LClose_Punch") || animator.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
            {
                moveSpeed -= Time.deltaTime * 0.9f;
            }
            // Moves in local space by moveSpeed * scale on each physics step, not per second. For
            // example, 0.1 at scale 1 gives 0.1 units every step.
            transform.Translate(0f, 0f, moveSpeed * scale);

        }
        else if (animator.GetNextAnimatorStateInfo(0).IsName("W_Run2") || animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || animator.GetNextAnimatorStateInfo(0).IsName("RW_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("RW_Run") || animator.GetNextAnimatorStateInfo(0).IsName("R_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("R_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("LR_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("LR_Run") || animator.GetNextAnimatorStateInfo(0).IsName("RR_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("RR_Run") || animator.GetNextAnimatorStateInfo(0).IsName("W_Tired") || animator.GetCurrentAnimatorStateInfo(0).IsName("W_Tired") || animator.GetNextAnimatorStateInfo(0).IsName("LB_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("LB_Run") || animator.GetNextAnimatorStateInfo(0).IsName("RB_Run") || animator.GetCurrentAnimatorStateInfo(0).IsName("RB_Run") || animator.GetNextAnimatorStateInfo(0).IsName("B_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("B_Walk"))
        {
            // In this group A rotates around +Y and D around -Y, the reverse of the forward group,
            // while the lean signs stay the same.
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || animator.GetCurrentAnimatorStateInfo(0).IsName("RW_Run"))
            {
                if (Input.GetKey(KeyCode.A))
                {
                    if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    }
                    turnLean += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    }
                    turnLean -= 0.2f;
                }
            }
            else
            {
                if (Input.GetKey(KeyCode.A))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    turnLean += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    turnLean -= 0.2f;
                }
            }

            // The speed falls at 0.5 per second to about -0.05, so the translation below moves
            // backward along local Z once it turns negative. From 0.1 that takes about 15 steps of
            // 0.01 at a 0.02 s step.
            if (moveSpeed > -0.05f)
            {
                moveSpeed -= Time.deltaTime * 0.5f;
            }

            // An upcoming close punch pushes the speed back up at 0.6 per second, against the
            // decrease above.
            if (animator.GetNextAnimatorStateInfo(0).IsName("LClose_Punch") || animator.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
            {
                moveSpeed += Time.deltaTime * 0.6f;
            }
            transform.Translate(0f, 0f, moveSpeed * scale);
        }

        else if (animator.GetNextAnimatorStateInfo(0).IsName("LB_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("LB_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("RR_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RR_Walk"))
        {
            // While the right button is held, the body turns by lookYaw/16 degrees per step, so a
            // yaw of 30 gives 1.875 degrees. The lean moves by 0.5 against the sign of lookYaw,
            // and a yaw of exactly 0 counts as positive.
            if (Input.GetKey(KeyCode.Mouse1))
            {
                transform.localRotation *= Quaternion.AngleAxis(lookYaw / 16, new Vector3(0f, 1, 0f));
                if (lookYaw < 0)
                {
                    turnLean += 0.5f;
                }
                else
                {
                    turnLean -= 0.5f;
                }
            }
            // The speed only ramps up here, to 0.04. Entering this state above 0.04, for example
            // at 0.1 from a forward walk, keeps that higher value because nothing lowers it in
            // this branch.
            if (moveSpeed < 0.04f)
            {
                moveSpeed += Time.deltaTime * 0.5f;
            }
            // Sideways movement along local -X.
            transform.Translate(-moveSpeed * scale, 0f, 0f);
        }
        else if (animator.GetNextAnimatorStateInfo(0).IsName("RW_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RW_Walk") || animator.GetNextAnimatorStateInfo(0).IsName("RB_Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("RB_Walk"))

        {
            if (Input.GetKey(KeyCode.Mouse1))
            {
                transform.localRotation *= Quaternion.AngleAxis(lookYaw / 16, new Vector3(0f, 1, 0f));
                if (lookYaw < 0)
                {
                    turnLean += 0.5f;
                }
                else
                {
                    turnLean -= 0.5f;
                }
            }
            if (moveSpeed < 0.04f)
            {
                moveSpeed += Time.deltaTime * 0.5f;
            }
            // Same as the previous group but moving along local +X.
            transform.Translate(moveSpeed * scale, 0f, 0f);
        }

        else if (animator.GetNextAnimatorStateInfo(0).IsName("Walk_Start") || animator.GetCurrentAnimatorStateInfo(0).IsName("Walk_Start") || animator.GetNextAnimatorStateInfo(0).IsName("Walk_Stop") || animator.GetCurrentAnimatorStateInfo(0).IsName("Walk_Stop") || animator.GetNextAnimatorStateInfo(0).IsName("Fly_JumpStart") || animator.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpStart") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Start") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Start"))
        {
            // Turns at 1.25 degrees per step, faster than the walk and run groups.
            if (Input.GetKey(KeyCode.A))
            {

                transform.localRotation *= Quaternion.AngleAxis(1.25f, new Vector3(0f, -1, 0f));
                turnLean += 0.2f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1.25f, new Vector3(0f, 1, 0f));
                turnLean -= 0.2f;
            }

            // The speed ramps toward 0.3 at 1.5 per second, which takes about 10 steps from 0 at a
            // 0.02 s step.
            if (moveSpeed < 0.3f)
            {
                moveSpeed += Time.deltaTime * 1.5f;
            }
            transform.Translate(0f, 0f, moveSpeed * scale);
        }
        else if (animator.GetNextAnimatorStateInfo(0).IsName("Run_Slow") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Slow") || animator.GetNextAnimatorStateInfo(0).IsName("Run_Stop") || animator.GetCurrentAnimatorStateInfo(0).IsName("Run_Stop"))
        {
            if (moveSpeed < 0.15f)
            {
                moveSpeed += Time.deltaTime * 2.5f;
            }
            // normalizedTime is not reduced modulo 1 here. After the first half of the clip the
            // speed is zeroed on every step, including every later loop.
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5)
            {
                moveSpeed = 0;
            }
            transform.Translate(0f, 0f, moveSpeed * scale);
        }
        else if (animator.GetCurrentAnimatorStateInfo(0).IsName("LClose_Punch") || animator.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
        {
            // This matches LClose_Punch as the current state or RClose_Punch as the next state.
            // The speed is zeroed, so the Translate call moves nothing.
            moveSpeed = 0;
            transform.Translate(0f, 0f, moveSpeed * scale);
        }
    }
}
