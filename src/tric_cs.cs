/*
 * Drives a character from keyboard and mouse. Update turns held keys into Animator integer and
 * bool parameters, eases rotationX, rotationZ and lean back toward zero, and plays one-shot sounds
 * at fixed marks of whichever animator state is current or next. FixedUpdate moves and turns the
 * transform each physics step according to the animator state, and adds to lean while turning.
 * LateUpdate then layers extra bone rotations, built from those shared values, on top of the
 * animated pose. OnGUI cycles skin and detail textures, forces LOD levels and draws a panel of
 * labels. Awake must run first, because every other method uses the bones and components it looks
 * up.
 */
using UnityEngine;
using App.Strings;
public class tric_cs : MonoBehaviour
{
    /// <summary>
    /// Bones looked up by name in Awake; LateUpdate adds rotations to each of them every frame, so
    /// all of them must be found.
    /// </summary>
    private Transform hips, spine, chest, MArm, Hand, Thigh, Shin, Foot, toesTwn, FArm, HairFront, neck, lowheadTwn, head, highheadTwn, hairTwn, hairMidTwn, hairEndTwn;
    /// <summary>
    /// rotationX and rotationZ build up from mouse axes in Update; lean builds up from turning in
    /// FixedUpdate; all three decay in Update and are clamped in LateUpdate. rotationXb is the
    /// lean-adjusted copy used for limbs. speed is the distance per physics step before scaling,
    /// and speedb holds the x scale that scales it.
    /// </summary>
    private float rotationX, rotationZ, toeRotation, lean, rotationXb, speed, speedb;
    /// <summary>
    /// stepPlayed is one latch shared by every sound branch in Update, so a sound plays once per
    /// mark even though the rounded time stays on that mark for several frames. backStepDone shuts
    /// off one sound branch after its time passes 25, until a different branch clears it.
    /// </summary>
    private bool run, stepPlayed, backStepDone;
    /// <summary>
    /// CurrentLOD picks which of four LOD buttons OnGUI shows (0 to 3); texID walks 0 to 2 over
    /// skinTextures and texID2 walks 0 to 15 over detailTextures.
    /// </summary>
    private int CurrentLOD, texID, texID2;
    /// <summary>
    /// Text with the triangle count of the first visible renderer; if no renderer is visible it
    /// keeps the last value, and it is null until one has been seen.
    /// </summary>
    private string triangles;
    private Animator anim;
    private AudioSource audiosource;
    private LODGroup lodgroup;
    /// <summary>
    /// Filled in Awake; OnGUI reads indices 0 to 2 and material slot 1 of each, so at least three
    /// renderers with two or more materials are needed.
    /// </summary>
    private SkinnedMeshRenderer[] SMR;
    public Texture[] skinTextures, detailTextures;
    public AudioClip DirtStepClip, GrassStepClip, ScuffStepClip, WoodStepClip, StoneStepClip, MetalStepClip, SlideClip, JumpClip, LandClip, DragClip;

    void Awake()
    {
        // transform.Find takes a path relative to this transform and returns null when nothing
        // matches; a null bone makes LateUpdate throw on every frame.
        FArm = transform.Find(StringTable.GetString1057());
        HairFront = transform.Find(StringTable.GetString1058());
        neck = transform.Find(StringTable.GetString1059());
        lowheadTwn = transform.Find(StringTable.GetString1060());
        head = transform.Find(StringTable.GetString1061());
        highheadTwn = transform.Find(StringTable.GetString1062());
        hairTwn = transform.Find(StringTable.GetString1063());
        hairMidTwn = transform.Find(StringTable.GetString1064());
        hairEndTwn = transform.Find(StringTable.GetString1065());
        hips = transform.Find(StringTable.GetString1066());
        spine = transform.Find(StringTable.GetString1067());
        chest = transform.Find(StringTable.GetString1068());
        MArm = transform.Find(StringTable.GetString1069());
        Hand = transform.Find(StringTable.GetString1070());
        Thigh = transform.Find(StringTable.GetString1071());
        Shin = transform.Find(StringTable.GetString1072());
        Foot = transform.Find(StringTable.GetString1073());
        toesTwn = transform.Find(StringTable.GetString1074());
        // These components are read on this same object; Update, FixedUpdate and OnGUI use them
        // without null checks.
        audiosource = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();
        lodgroup = GetComponent<LODGroup>();
        // The search includes this object and its children in hierarchy order, and that order
        // decides which renderer is SMR[0], SMR[1] and SMR[2].
        SMR = GetComponentsInChildren<SkinnedMeshRenderer>();
    }
    /// <summary>
    /// Unity can call OnGUI several times per frame, once for each GUI event; GUI.Button returns
    /// true only for the click, so each counter moves one step per click.
    /// </summary>
    void OnGUI()
    {
        if (GUI.Button(new Rect(5, 40, 40, 20), StringTable.GetText315()))
        {
            // Wraps 2 back to 0, so clicks give 0, 1, 2, 0, and skinTextures needs at least three
            // entries.
            if (texID != 2)
            {
                texID++;
            }
            else
            {
                texID = 0;
            }
            // Renderer.material gives a per-renderer copy of the material, so the texture change
            // stays on this character's renderers and does not touch the shared asset.
            SMR[0].material.mainTexture = skinTextures[texID];
            SMR[1].material.mainTexture = skinTextures[texID];
            SMR[2].material.mainTexture = skinTextures[texID];
        }
        if (GUI.Button(new Rect(50, 40, 40, 20), StringTable.GetText316()))
        {
            // Wraps 15 back to 0, so detailTextures needs at least sixteen entries.
            if (texID2 != 15)
            {
                texID2++;
            }
            else
            {
                texID2 = 0;
            }
            // materials returns the renderer's own material instances, so setting slot 1 changes
            // what the renderer draws even though the array is a copy.
            SMR[0].materials[1].mainTexture = detailTextures[texID2];
            SMR[1].materials[1].mainTexture = detailTextures[texID2];
            SMR[2].materials[1].mainTexture = detailTextures[texID2];
        }
        // triangles holds three indices for each triangle, so the length divided by 3 is the
        // triangle count; for example 2400 indices give 800. Renderers are checked in order 0, 1,
        // 2, and the first one visible wins.
        if (SMR[0].isVisible)
        {
            triangles = (SMR[0].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        }
        else if (SMR[1].isVisible)
        {
            triangles = (SMR[1].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        }
        else if (SMR[2].isVisible)
        {
            triangles = (SMR[2].sharedMesh.triangles.Length / 3) + StringTable.GetText317();
        }
        // Each click forces the LOD matching CurrentLOD and moves on to the next button: LOD 0,
        // then 1, then 2. Case 3 passes -1, which hands selection back to the LODGroup's own
        // distance rules, and starts the cycle again at 0.
        switch (CurrentLOD)
        {
            case 0:
                if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText318() + triangles))
                {
                    lodgroup.ForceLOD(0); CurrentLOD = 1;
                }
                break;
            case 1:
                if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText319() + triangles))
                {
                    lodgroup.ForceLOD(1); CurrentLOD = 2;
                }
                break;
            case 2:
                if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText320() + triangles))
                {
                    lodgroup.ForceLOD(2); CurrentLOD = 3;
                }
                break;
            case 3:
                if (GUI.Button(new Rect(5, 100, 190, 30), StringTable.GetText321() + triangles))
                {
                    lodgroup.ForceLOD(-1); CurrentLOD = 0;
                }
                break;
        }
        // Background box drawn behind the help labels, spanning y 170 to 550.
        GUI.Box(new Rect(0, 170, 200, 380), StringTable.GetText322());
        // Labels are spaced 20 pixels apart; each rectangle is as large as the screen, so long
        // text is not cut off on the right.
        GUI.Label(new Rect(5, 200, Screen.width, Screen.height), StringTable.LoadString323());
        GUI.Label(new Rect(5, 220, Screen.width, Screen.height), StringTable.LoadString324());
        GUI.Label(new Rect(5, 240, Screen.width, Screen.height), StringTable.LoadString325());
        GUI.Label(new Rect(5, 260, Screen.width, Screen.height), StringTable.LoadString326());
        GUI.Label(new Rect(5, 280, Screen.width, Screen.height), StringTable.LoadString327());
        GUI.Label(new Rect(5, 300, Screen.width, Screen.height), StringTable.LoadString329());
        GUI.Label(new Rect(5, 320, Screen.width, Screen.height), StringTable.LoadString330());
        GUI.Label(new Rect(5, 340, Screen.width, Screen.height), StringTable.LoadString331());
        GUI.Label(new Rect(5, 360, Screen.width, Screen.height), StringTable.LoadString332());
        GUI.Label(new Rect(5, 360, Screen.width, Screen.height), StringTable.GetString1075());
        GUI.Label(new Rect(5, 380, Screen.width, Screen.height), StringTable.LoadString477());
        GUI.Label(new Rect(5, 400, Screen.width, Screen.height), StringTable.LoadString478());
        GUI.Label(new Rect(5, 420, Screen.width, Screen.height), StringTable.GetString1076());
        GUI.Label(new Rect(5, 440, Screen.width, Screen.height), StringTable.LoadString480());
    }
    /// <summary>
    /// Runs once per rendered frame. GetKey is true for as long as a key is held, and every
    /// parameter is written on every frame, so letting go of all keys puts each one back to 0 or
    /// false.
    /// </summary>
    void Update()
    {
        // The first matching branch wins, so combinations follow this order: W with Space gives 2
        // even if Shift is also held, W beats S, and A beats D. The full map is Space+W 2, Shift+W
        // 3, W 1, Space+S -2, S -1, A 10, D -10, Space 100, nothing 0.
        if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W))
        {
            anim.SetInteger(StringTable.LoadString337(), 2);
        }
        else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
        {
            anim.SetInteger(StringTable.LoadString337(), 3);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            anim.SetInteger(StringTable.LoadString337(), 1);
        }
        else if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.S))
        {
            anim.SetInteger(StringTable.LoadString337(), -2);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            anim.SetInteger(StringTable.LoadString337(), -1);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            anim.SetInteger(StringTable.LoadString337(), 10);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            anim.SetInteger(StringTable.LoadString337(), -10);
        }
        else if (Input.GetKey(KeyCode.Space))
        {
            anim.SetInteger(StringTable.LoadString337(), 100);
        }
        else
        {
            anim.SetInteger(StringTable.LoadString337(), 0);
        }
        // Second integer parameter: Space with left mouse gives 1, left mouse alone gives 2,
        // otherwise 0.
        if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.Mouse0))
        {
            anim.SetInteger(StringTable.GetText269(), 1);
        }
        else if (Input.GetKey(KeyCode.Mouse0))
        {
            anim.SetInteger(StringTable.GetText269(), 2);
        }
        else
        {
            anim.SetInteger(StringTable.GetText269(), 0);
        }
        // The bool parameter is true exactly while E is held.
        if (Input.GetKey(KeyCode.E))
        {
            anim.SetBool(StringTable.LoadString338(), true);
        }
        else
        {
            anim.SetBool(StringTable.LoadString338(), false);
        }

        // Number keys 1 to 7 set the matching value; if several are held the lowest wins, and with
        // none held the value is 0.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            anim.SetInteger(StringTable.LoadString339(), 1);
        }
        else if (Input.GetKey(KeyCode.Alpha2))
        {
            anim.SetInteger(StringTable.LoadString339(), 2);
        }
        else if (Input.GetKey(KeyCode.Alpha3))
        {
            anim.SetInteger(StringTable.LoadString339(), 3);
        }
        else if (Input.GetKey(KeyCode.Alpha4))
        {
            anim.SetInteger(StringTable.LoadString339(), 4);
        }
        else if (Input.GetKey(KeyCode.Alpha5))
        {
            anim.SetInteger(StringTable.LoadString339(), 5);
        }
        else if (Input.GetKey(KeyCode.Alpha6))
        {
            anim.SetInteger(StringTable.LoadString339(), 6);
        }
        else if (Input.GetKey(KeyCode.Alpha7))
        {
            anim.SetInteger(StringTable.LoadString339(), 7);
        }
        else
        {
            anim.SetInteger(StringTable.LoadString339(), 0);
        }
        // While the right mouse button is held and run is false, the mouse axes add straight into
        // the rotation values. run here is still the value from the last frame, because it is
        // refreshed further down. LateUpdate clamps the sums, so they stay in range between
        // frames.
        if (Input.GetKey(KeyCode.Mouse1) && !run)
        {
            rotationX += Input.GetAxis(StringTable.GetText151()) * 1f;
            rotationZ += Input.GetAxis(StringTable.GetText150()) * 1f;
        }
        else if (rotationX != 0 || rotationZ != 0)
        {
            if (rotationX < 0)
            {  //Reduce Rotation
                if (rotationX < -0.25f) rotationX += 0.25f;
                else rotationX = 0;
            }
            else if (rotationX > 0)
            {
                if (rotationX > 0.25f) rotationX -= 0.25f;
                else rotationX = 0;
            }
            // rotationZ decays twice as fast, 0.5 per frame.
            if (rotationZ < 0)
            {
                if (rotationZ < -0.5f) rotationZ += 0.5f;
                else { rotationZ = 0; run = false; }
            }
            else if (rotationZ > 0)
            {
                if (rotationZ > 0.5f) rotationZ -= 0.5f;
                else { rotationZ = 0; run = false; }
            }
        }

        // run follows one animator state on layer 0, and it blocks mouse accumulation from the
        // next frame on.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1077()))
        {
            run = true;
        }
        else
        {
            run = false;
        }

        // Lean is kept while the movement parameter is 1 or 3 (W alone, or Shift+W). In every
        // other case, including Space+W, it decays by 0.25 per frame with the same snap to zero
        // used above.
        if (anim.GetInteger(StringTable.LoadString337()) != 1 && anim.GetInteger(StringTable.LoadString337()) != 3)
        {
            if (lean != 0)
            {
                if (lean < 0)
                {
                    if (lean < -0.25f) lean += 0.25f;
                    else lean = 0;
                }
                else if (lean > 0)
                {
                    if (lean > 0.25f) lean -= 0.25f;
                    else lean = 0;
                }
            }
        }

        // normalizedTime counts finished loops in its integer part; % 1 keeps only how far through
        // the current loop the state is.
        float animationTime = anim.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
        // During a transition the time is treated as 0, so sounds tied to other marks cannot fire
        // while two states blend.
        if (anim.GetAnimatorTransitionInfo(0).normalizedTime != 0)
        {
            animationTime = 0;
        }
        // Scales the loop fraction to 0 to 30 and rounds it, so marks are whole numbers: 0.27
        // gives 8.1, which rounds to 8, and 0.99 gives 30.
        animationTime = Mathf.Round(animationTime * 30);
        // Branches test the current and often the next state, and the first one that matches wins.
        // A state in an earlier group therefore takes priority during a transition into or out of
        // a later group. This group plays a step at marks 8 and 22, twice per loop.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1078())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1078())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1079())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1079())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1080())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1080())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1081())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1081())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1082())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1082())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1083())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1083())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1084())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1084())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1085())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1085()))
        {
            // The latch stops a replay while the time stays on a mark and clears as soon as the
            // time leaves all of this branch's marks. Because the latch is shared, it can still be
            // set from another branch right after a state change.
            if (!stepPlayed && (animationTime == 8 || animationTime == 22))
            {
                // Random pitch and volume scale, the second argument of PlayOneShot, keep repeated
                // steps from sounding identical.
                audiosource.pitch = Random.Range(0.8f, 1f);
                audiosource.PlayOneShot(DirtStepClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else if (animationTime != 8 && animationTime != 22) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1086()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1086()))
        {
            // This branch has a single mark at 4.
            if (animationTime == 4 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(WoodStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 4) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1087()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1087())
          || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1088()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1088())
          || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1089()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1089())
          || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1090()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1090())
          || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1091()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1091()))
        {
            // This group has one step per loop, at mark 10.
            if (animationTime == 10 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.75f, 1f);
                audiosource.PlayOneShot(DirtStepClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 10) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1092()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1092()))
        {
            // Three marks in one loop: a quiet slide at 3, and louder steps at 20 and 25 with a
            // volume scale of 1 to 1.5.
            if (animationTime == 3 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.8f, 1f);
                audiosource.PlayOneShot(SlideClip, Random.Range(0.1f, 0.3f));
                stepPlayed = true;
            }
            else if (!stepPlayed && (animationTime == 20 || animationTime == 25))
            {
                audiosource.pitch = Random.Range(0.8f, 1f);
                audiosource.PlayOneShot(DirtStepClip, Random.Range(1f, 1.5f));
                stepPlayed = true;
            }
            else if (animationTime != 3 && animationTime != 20 && animationTime != 25) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1093()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1093()))
        {
            // Same single-mark pattern as before, at mark 4, with a wider pitch range.
            if (animationTime == 4 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.8f, 1.25f);
                audiosource.PlayOneShot(WoodStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime != 4) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1094()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1094()))
        {
            // A single stone step at mark 3.
            if (animationTime == 3 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(StoneStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime != 3) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1095()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1095()))
        {
            // Two separate ifs are used here; the latch set at mark 3 keeps the second test from
            // also firing, since the two marks differ anyway.
            if (animationTime == 3 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(MetalStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            if (animationTime == 15 && !stepPlayed)
            {
                // No pitch is set in this branch, so the clip plays at whatever pitch the last
                // branch left on the source.
                audiosource.PlayOneShot(LandClip, Random.Range(1f, 1.5f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 3 && animationTime != 15) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1096()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1096())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1097()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1097()))
        {
            // Three sounds per loop, at marks 5, 11 and 20; each if checks the latch, so at most
            // one plays per frame.
            if (animationTime == 5 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.5f);
                audiosource.PlayOneShot(MetalStepClip, Random.Range(0.5f, 1f));
                stepPlayed = true;
            }
            if (animationTime == 11 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.5f);
                audiosource.PlayOneShot(DirtStepClip, Random.Range(0.5f, 1f));
                stepPlayed = true;
            }
            if (animationTime == 20 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.75f, 1f);
                audiosource.PlayOneShot(SlideClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 5 && animationTime != 11 && animationTime != 20) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1098()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1098())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1099()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1099()))
        {
            // Same pattern as the previous group without the mark-5 sound.
            if (animationTime == 11 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.5f);
                audiosource.PlayOneShot(DirtStepClip, Random.Range(0.5f, 1f));
                stepPlayed = true;
            }
            if (animationTime == 20 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.75f, 1f);
                audiosource.PlayOneShot(SlideClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 11 && animationTime != 20) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1100()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1101()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1102()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1103()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1104()))
        {
            if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1104()))
            {
                if (animationTime == 20 && !stepPlayed)
                {
                    audiosource.pitch = Random.Range(1f, 1.25f);
                    audiosource.PlayOneShot(JumpClip, Random.Range(0.4f, 0.6f));
                    stepPlayed = true;
                }
            }
            if (animationTime == 15 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(GrassStepClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else if (animationTime != 15 && animationTime != 20) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1105()))
        {
            // Three marks per loop. Mark 0 is also what animationTime reads during a transition,
            // so the sound can play then while this state is still current.
            if (!stepPlayed && (animationTime == 0 || animationTime == 10 || animationTime == 20))
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(JumpClip, Random.Range(0.4f, 0.6f));
                stepPlayed = true;
            }
            else if (animationTime != 0 && animationTime != 10 && animationTime != 20) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1106()))
        {
            // Two clips are started together and share the pitch set just before.
            if (animationTime == 3 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(ScuffStepClip, Random.Range(0.75f, 1f));
                audiosource.PlayOneShot(LandClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime != 3) stepPlayed = false;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1107()))
        {
            // Three marks, each with its own clip; only the first sets pitch, so the others use
            // it.
            if (animationTime == 2 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(WoodStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime == 10 && !stepPlayed)
            {
                audiosource.PlayOneShot(DirtStepClip, Random.Range(1f, 1.5f));
                stepPlayed = true;
            }
            else if (animationTime == 14 && !stepPlayed)
            {
                audiosource.PlayOneShot(MetalStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 2 && animationTime != 10 && animationTime != 14) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1108()))
        {
            // Stone step and landing sound together at mark 5.
            if (animationTime == 5 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(StoneStepClip, Random.Range(0.75f, 1f));
                audiosource.PlayOneShot(LandClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 5) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1109()))
        {
            // A single metal step at mark 4.
            if (animationTime == 4 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(MetalStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 4) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1110()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1111())
        || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1112()))
        {
            // Three states share a single wood step at mark 5.
            if (animationTime == 5 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(WoodStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 5) stepPlayed = false;
            }
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1113()))
        {
            // A single stone step at mark 5.
            if (animationTime == 5 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(1f, 1.25f);
                audiosource.PlayOneShot(StoneStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 5) stepPlayed = false;
            }
        }
        else if (!backStepDone && (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1114()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1115())))
        {
            if (animationTime == 5 && !stepPlayed)
            {
                // Lower pitch range, 0.5 to 0.75, than the other branches.
                audiosource.pitch = Random.Range(0.5f, 0.75f);
                audiosource.PlayOneShot(ScuffStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime == 25 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.5f, 0.75f);
                audiosource.PlayOneShot(DragClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else
            {
                if (animationTime != 5 && animationTime != 25) stepPlayed = false;
            }
            if (animationTime > 25) backStepDone = true;
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1116()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1117()))
        {
            if (animationTime == 5 && !stepPlayed)
            {
                audiosource.pitch = Random.Range(0.75f, 1.25f);
                audiosource.PlayOneShot(StoneStepClip, Random.Range(0.75f, 1f));
                stepPlayed = true;
            }
            else if (animationTime != 5) stepPlayed = false;
            backStepDone = false;
        }
    }
    /// <summary>
    /// Runs after the Animator has written this frame's pose, so multiplying localRotation adds
    /// offsets on top of the animation. A bone the animator does not write each frame would gather
    /// the offset again on every frame.
    /// </summary>
    void LateUpdate()
    {
        // Clamps write back into the fields, so these ranges also hold for the values Update and
        // FixedUpdate read next. Ranges: lean -4 to 4, toeRotation -20 to 0, rotationX -15 to 15,
        // rotationZ -15 to 10.
        lean = Mathf.Clamp(lean, -4, 4);
        toeRotation = Mathf.Clamp(toeRotation, -20, 0);
        rotationX = Mathf.Clamp(rotationX, -15, 15);
        rotationZ = Mathf.Clamp(rotationZ, -15, 10);
        // Limb offset is rotationX minus lean, clamped again: rotationX 10 with lean -4 gives 14,
        // and rotationX 14 with lean -4 gives 18, which clamps to 15.
        rotationXb = rotationX;
        rotationXb -= lean;
        rotationXb = Mathf.Clamp(rotationXb, -15, 15);
        // Each limb bone gets the same Euler offset: rotationZ about local x and rotationXb about
        // local z, both negated. Right-multiplying applies the offset in the bone's own local
        // space.
        MArm.transform.localRotation *= Quaternion.Euler(new Vector3(-rotationZ, 0, -rotationXb));
        Hand.transform.localRotation *= Quaternion.Euler(new Vector3(-rotationZ, 0, -rotationXb));
        Thigh.transform.localRotation *= Quaternion.Euler(new Vector3(-rotationZ, 0, -rotationXb));
        Shin.transform.localRotation *= Quaternion.Euler(new Vector3(-rotationZ, 0, -rotationXb));
        Foot.transform.localRotation *= Quaternion.Euler(new Vector3(-rotationZ, 0, -rotationXb));

        // These three bones turn by +lean about local z, and the bones below turn by -lean.
        hips.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, lean));
        spine.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, lean));
        chest.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, lean));
        FArm.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        HairFront.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        neck.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        lowheadTwn.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        head.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        highheadTwn.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        hairTwn.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        hairMidTwn.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        hairEndTwn.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, -lean));
        // Toes turn about local x only.
        toesTwn.transform.localRotation *= Quaternion.Euler(new Vector3(toeRotation, 0, 0));
    }
    /// <summary>
    /// Runs on the fixed physics step; inside it Time.deltaTime returns the fixed step length, so
    /// speed changes are per physics second. speed is not reset when the state changes, except in
    /// the first branch, so each branch starts from whatever speed the last one left.
    /// </summary>
    void FixedUpdate()
    {
        // Both gravity and step distance scale with the x scale: a scale of 1 gives gravity -40,
        // and 0.5 gives -20. Physics.gravity is global, so this sets it for the whole scene.
        speedb = transform.localScale.x;
        Physics.gravity = new Vector3(0, -speedb * 40, 0);
        // Checked first, so it wins over every branch below: if the next state is one of these
        // four, speed is zeroed and the transform stays put.
        if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1100()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1101())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1104()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1077()))
        {
            speed = 0;
            transform.Translate(0, 0, speed * speedb);
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1078()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1080())
           || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1086()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1087())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1089()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1118())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1119()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1120()))
        {
            // A turns 1 degree per step about -y and raises lean by 0.5, and D does the opposite.
            // LateUpdate clamps lean to ±4, so eight steps of A reach the limit.
            if (Input.GetKey(KeyCode.A))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
                lean += 0.5f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
                lean -= 0.5f;
            }
            // Speed moves toward 0.15: up at 0.5 per second, down at 2 per second. With a 0.02 s
            // step, going from 0 adds 0.01 per step and takes about 15 steps. There is no snap, so
            // it can move back and forth around 0.15.
            if (speed < 0.15f) speed += Time.deltaTime * 0.5f;
            else if (speed > 0.15f) speed -= Time.deltaTime * 2;
            // Translate uses local space by default, so this moves along the character's own z. At
            // 50 steps per second, speed 0.15 and scale 1 give 7.5 units per second.
            transform.Translate(0, 0, speed * speedb);
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1088()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1090())
           || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1081()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1079())
           || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1091()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1121())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1122()))
        {
            // In this group A and D turn the other way round from the previous group: A is +1
            // degree about +y.
            if (Input.GetKey(KeyCode.A))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
                lean += 0.5f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
                lean -= 0.5f;
            }
            // Speed falls at 0.5 per second until it goes past -0.05, so the transform ends up
            // moving along -z. If the next state is either of the two named here, 0.6 per second
            // is added back, for a net gain of 0.1 per second.
            if (speed > -0.05f) speed -= Time.deltaTime * 0.5f;
            if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1100()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1101()))
            {
                speed += Time.deltaTime * 0.6f;
            }
            transform.Translate(0, 0, speed * speedb);
        }
        else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1096()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1096())
           || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1097()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1097()))
        {
            // Speed ramps at 2.5 per second while below 0.15. It drops to 0 once the current state
            // passes half its length, and normalizedTime keeps growing past 1, so it stays 0 after
            // that.
            if (speed < 0.15f)
            {
                speed += Time.deltaTime * 2.5f;
            }
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5)
            {
                speed = 0;
            }
            transform.Translate(0, 0, speed * speedb);
        }
        else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1082()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1082())
            || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1085()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1085()))
        {
            // With the right mouse held, the turn is rotationX/16 degrees per step, at most 15/16
            // (0.9375) degrees. Lean moves against the sign of rotationX; 0 counts as positive and
            // lowers lean.
            if (Input.GetKey(KeyCode.Mouse1))
            {
                transform.localRotation *= Quaternion.AngleAxis(rotationX / 16, new Vector3(0, 1, 0));
                if (rotationX < 0) lean += 0.5f;
                else lean -= 0.5f;
            }
            // Speed ramps toward 0.075 at 0.5 per second, and movement is along -x, sideways in
            // local space.
            if (speed < 0.075f) speed += Time.deltaTime * 0.5f;
            transform.Translate(-speed * speedb, 0, 0);
        }
        else if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1083()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1083())
           || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1084()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1084()))
        {
            if (Input.GetKey(KeyCode.Mouse1))
            {
                transform.localRotation *= Quaternion.AngleAxis(rotationX / 16, new Vector3(0, 1, 0));
                if (rotationX < 0) lean += 0.5f;
                else lean -= 0.5f;
            }
            if (speed < 0.075f) speed += Time.deltaTime * 0.5f;
            // Mirror of the previous branch: same turning and speed, but movement is along +x.
            transform.Translate(speed * speedb, 0, 0);
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1092()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1123())
            || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1094()) || anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1093()))
        {
            if (Input.GetKey(KeyCode.A))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
                lean += 0.5f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
                lean -= 0.5f;
            }
            // A faster ramp, 1.5 per second up to 0.5, with the same A/D turning as the first
            // moving branch.
            if (speed < 0.5f) speed += Time.deltaTime * 1.5f;
            transform.Translate(0, 0, speed * speedb);
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName(StringTable.GetString1095()) || anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1095()))
        {
            if (Input.GetKey(KeyCode.A))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, -1, 0));
                lean += 0.5f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0, 1, 0));
                lean -= 0.5f;
            }
            // Speed falls by 0.2 per second for as long as this state lasts, with no lower bound
            // here; it is set to 0 when the next state is the one named below.
            speed -= Time.deltaTime * 0.2f;
            if (anim.GetNextAnimatorStateInfo(0).IsName(StringTable.GetString1101()))
            {
                speed = 0;
            }
            transform.Translate(0, 0, speed * speedb);
        }
    }
}
