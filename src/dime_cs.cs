using UnityEngine;

public class dime_cs : MonoBehaviour
{
    private Transform BackL512;
    private Transform BackL11;
    private Transform BackL412;
    private Transform BackL310;
    private Transform BackL214;
    private Transform BackL112;
    private Transform BackL012;
    private Transform BackL011;
    private Transform Main011;

    private Transform BackR512;
    private Transform BackR11;
    private Transform BackR412;
    private Transform BackR310;
    private Transform BackR214;
    private Transform BackR112;
    private Transform BackR012;
    private Transform BackR011;
    private Transform Main012;

    private float DmeLook_H88;
    private float DmeLook_V88;
    private float Force_H88 = 0f;
    private float PointLook_H88;
    private float PointLook_V88;
    private float dime_camdis_8;
    private bool Mtremble8 = false;

    private bool RunSound_8;
    private bool Canwalk8;
    private int dime_skin8;
    private int hud_bool_8;
    private int hud_facepose8;
    private string hud_warn8;
    private Animator Mov_Anim8;
    private AudioSource Sound8;
    private LODGroup LODg8;
    private SkinnedMeshRenderer[] MeshPart8;
    public Texture[] skinTextures;
    public Texture[] secondaryTextures;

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
        // A LODGroup, AudioSource and Animator on this object are required. They are used every
        // frame without null checks.
        LODg8 = GetComponent<LODGroup>();

        // These paths must match the rig's child names exactly. Transform.Find returns null when a
        // path is missing, and LateUpdate would then throw on that bone.
        Main011 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest");
        Sound8 = GetComponent<AudioSource>();
        Mov_Anim8 = GetComponent<Animator>();

        BackL512 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm" + "/" + "L_Hand" + "/" + "L_Finger");
        BackL11 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm" + "/" + "L_Hand");
        BackL412 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm" + "/" + "L_Forearm");
        BackL310 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle" + "/" + "L_UpperArm");
        BackL214 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "L_Clavicle");
        BackL112 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head");
        BackL012 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head" + "/" + "Reference" + "/" + "Skull");
        BackL011 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck");

        BackR512 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm" + "/" + "R_Hand" + "/" + "R_Finger");
        BackR11 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm" + "/" + "R_Hand");
        BackR412 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm" + "/" + "R_Forearm");
        BackR310 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle" + "/" + "R_UpperArm");
        BackR214 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "R_Clavicle");
        BackR112 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head");
        BackR012 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck" + "/" + "Head" + "/" + "Reference" + "/" + "Skull");
        BackR011 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2" + "/" + "Chest" + "/" + "Neck");
        Main012 = transform.Find("Reference" + "/" + "Hip" + "/" + "Waist" + "/" + "Spine" + "/" + "Spine1" + "/" + "Spine2");

        // At least three skinned renderers are expected, each with a second material slot. OnGUI
        // indexes renderers 0 to 2 and materials[1].
        MeshPart8 = GetComponentsInChildren<SkinnedMeshRenderer>();
    }

    void OnGUI()
    {

        if (GUI.Button(new Rect(5, 40, 40, 20), "Skin_Sel"))
        {
            // The skin index wraps 2 → 0, so skinTextures needs at least 3 entries.
            if (dime_skin8 != 2)
            {
                dime_skin8++;
            }
            else
            {
                dime_skin8 = 0;
            }
            // Accessing .material makes a copy of the material for each renderer, so the change
            // affects only this character.
            MeshPart8[0].material.mainTexture = skinTextures[dime_skin8];
            MeshPart8[1].material.mainTexture = skinTextures[dime_skin8];
            MeshPart8[2].material.mainTexture = skinTextures[dime_skin8];
        }
        if (GUI.Button(new Rect(50, 40, 40, 20), "Face_sel"))
        {
            // The face index wraps 15 → 0, so secondaryTextures needs at least 16 entries.
            if (hud_facepose8 != 15)
            {
                hud_facepose8++;
            }
            else
            {
                hud_facepose8 = 0;
            }
            // .materials returns copies of the instance materials, and the face texture goes into
            // slot 1 of each renderer.
            MeshPart8[0].materials[1].mainTexture = secondaryTextures[hud_facepose8];
            MeshPart8[1].materials[1].mainTexture = secondaryTextures[hud_facepose8];
            MeshPart8[2].materials[1].mainTexture = secondaryTextures[hud_facepose8];
        }

        // The count comes from the first visible renderer. When none is visible, the last value is
        // kept.
        if (MeshPart8[0].isVisible)
        {
            // The triangle index array holds three entries per triangle. For example, 3000 indices
            // give 1000 triangles.
            hud_warn8 = (MeshPart8[0].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }
        else if (MeshPart8[1].isVisible)
        {
            hud_warn8 = (MeshPart8[1].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }
        else if (MeshPart8[2].isVisible)
        {
            hud_warn8 = (MeshPart8[2].sharedMesh.triangles.Length / 3) + " " + "Tris";
        }


        // The button shows the level it is about to force, then moves on to the next one. The
        // fourth press passes -1, which gives LOD selection back to the LODGroup and returns to
        // case 0.
        switch (hud_bool_8)
        {
            case 0:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD0  :  " + hud_warn8))
                {
                    LODg8.ForceLOD(0); hud_bool_8 = 1;
                }
                break;
            case 1:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD1  :  " + hud_warn8))
                {
                    LODg8.ForceLOD(1); hud_bool_8 = 2;
                }
                break;

            case 2:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD2  :  " + hud_warn8))
                {
                    LODg8.ForceLOD(2); hud_bool_8 = 3;
                }
                break;

            case 3:
                if (GUI.Button(new Rect(5, 100, 190, 30), "LOD3  :  " + hud_warn8))
                {
                    LODg8.ForceLOD(-1); hud_bool_8 = 0;
                }
                break;
        }



        // This list only shows text and is not linked to the key handling in Update.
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

    void Update()
    {

        // Order sets priority. Space+W beats Shift+W, which beats W alone, and A or D count only
        // when neither W nor S is held. Reordering changes which Mov_int value the Animator gets.
        if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.W))
        {
            Mov_Anim8.SetInteger("Mov_int", 2);
        }
        else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
        {
            Mov_Anim8.SetInteger("Mov_int", 3);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            Mov_Anim8.SetInteger("Mov_int", 1);
        }
        else if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.S))
        {
            Mov_Anim8.SetInteger("Mov_int", -2);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            Mov_Anim8.SetInteger("Mov_int", -1);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            Mov_Anim8.SetInteger("Mov_int", 10);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            Mov_Anim8.SetInteger("Mov_int", -10);
        }

        else if (Input.GetKey(KeyCode.Space))
        {
            Mov_Anim8.SetInteger("Mov_int", 100);
        }
        else
        {
            Mov_Anim8.SetInteger("Mov_int", 0);
        }

        // These parameters are written every frame, so each one is true or non-zero only while its
        // key is held.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Mov_Anim8.SetBool("Change_Cloth_bool", true);
        }
        else
        {
            Mov_Anim8.SetBool("Change_Cloth_bool", false);
        }


        if (Input.GetKey(KeyCode.E))
        {
            Mov_Anim8.SetBool("LR_Punch", true);
        }
        else
        {
            Mov_Anim8.SetBool("LR_Punch", false);
        }

        // Only one attack value is sent per frame. With several number keys held, the lowest
        // number wins.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            Mov_Anim8.SetInteger("Attack_int", 1);
        }
        else if (Input.GetKey(KeyCode.Alpha2))
        {
            Mov_Anim8.SetInteger("Attack_int", 2);
        }
        else if (Input.GetKey(KeyCode.Alpha3))
        {
            Mov_Anim8.SetInteger("Attack_int", 3);
        }
        else if (Input.GetKey(KeyCode.Alpha4))
        {
            Mov_Anim8.SetInteger("Attack_int", 4);
        }
        else if (Input.GetKey(KeyCode.Alpha5))
        {
            Mov_Anim8.SetInteger("Attack_int", 5);
        }
        else if (Input.GetKey(KeyCode.Alpha6))
        {
            Mov_Anim8.SetInteger("Attack_int", 6);
        }
        else
        {
            Mov_Anim8.SetInteger("Attack_int", 0);
        }

        // Mouse-look is ignored while Mtremble8 is set. That flag is recomputed from the jump
        // states every frame at line 330, so it lasts only as long as a jump state is playing.
        if (Input.GetKey(KeyCode.Mouse1) && !Mtremble8)
        {
            // The mouse delta is doubled and builds up each frame. LateUpdate then limits it to
            // ±30 horizontal and ±15 vertical.
            DmeLook_H88 += Input.GetAxis("Mouse X") * 2f;
            DmeLook_V88 += Input.GetAxis("Mouse Y") * 2f;
        }
        else if (DmeLook_H88 != 0 || DmeLook_V88 != 0)
        {
            if (DmeLook_H88 < 0)
            {
                // For example, -1.0 takes four frames: -0.75, -0.5, -0.25, then 0 because -0.25 is
                // not below -0.25.
                if (DmeLook_H88 < -0.25)
                {
                    DmeLook_H88 += 0.25f;
                }
                else
                {
                    DmeLook_H88 = 0;
                }
            }
            else if (DmeLook_H88 > 0)
            {
                if (DmeLook_H88 > 0.25)
                {
                    DmeLook_H88 -= 0.25f;
                }
                else
                {
                    DmeLook_H88 = 0;
                }
            }

            if (DmeLook_V88 < 0)
            {
                if (DmeLook_V88 < -0.5f)
                {
                    DmeLook_V88 += 0.5f;
                }
                else
                {
                    DmeLook_V88 = 0;
                    Mtremble8 = false;
                }
            }
            else if (DmeLook_V88 > 0)
            {
                if (DmeLook_V88 > 0.5f)
                {
                    DmeLook_V88 -= 0.5f;
                }
                else
                {
                    DmeLook_V88 = 0;
                    Mtremble8 = false;
                }
            }
        }

        if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpLToR") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpRToL") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpB") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpF") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpB") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpF"))
        {
            Mtremble8 = true;
        }
        else
        {
            Mtremble8 = false;
        }

        if (Mov_Anim8.GetInteger("Mov_int") != 1 && Mov_Anim8.GetInteger("Mov_int") != 3)
        {
            // Eases the turn lean toward zero by 0.1 per frame. Turning in FixedUpdate adds 0.2
            // per physics step, so the lean grows only while A or D is held.
            if (Force_H88 != 0)
            {
                if (Force_H88 < 0)
                {
                    if (Force_H88 < -0.1f)
                    {
                        Force_H88 += 0.1f;
                    }
                    else
                    {
                        Force_H88 = 0;
                    }
                }
                else if (Force_H88 > 0)
                {
                    if (Force_H88 > 0.1f)
                    {
                        Force_H88 -= 0.1f;
                    }
                    else
                    {
                        Force_H88 = 0;
                    }
                }
            }
        }

        // Turns the current loop's progress into a frame index from 0 to 30. For example,
        // normalizedTime 2.27 keeps 0.27, and 0.27 * 30 = 8.1 rounds to 8. The sound triggers
        // below match these whole numbers.
        PointLook_H88 = Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime % 1;
        // While a transition is in progress the index is forced to 0. No trigger below fires at 0,
        // so cross-fades stay silent.
        if (Mov_Anim8.GetAnimatorTransitionInfo(0).normalizedTime != 0)
        {
            PointLook_H88 = 0;
        }
        PointLook_H88 = Mathf.Round(PointLook_H88 * 30);

        if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("B_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("B_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("L_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("L_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("R_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("R_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LW_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LB_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LB_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RW_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RW_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RB_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RB_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RR_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RR_Walk"))
        {
            if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LW_Walk"))
            {
                // RunSound_8 latches after a sound plays, so frames that round to the same index
                // don't replay it. Each branch clears the latch only once the index leaves all of
                // its trigger values.
                if (PointLook_H88 == 4 && RunSound_8 == false)
                {
                    Sound8.pitch = Random.Range(1f, 1.25f);
                    Sound8.PlayOneShot(stepHardClip, Random.Range(0.75f, 1f));
                    RunSound_8 = true;
                }
            }
            // Checked after the LW_Walk trigger at index 4, so a hard step played there blocks the
            // soft step until the latch is cleared.
            if (RunSound_8 == false)
            {
                if (PointLook_H88 == 8 || PointLook_H88 == 22)
                {
                    Sound8.pitch = Random.Range(0.8f, 1f);
                    Sound8.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                    RunSound_8 = true;
                }
            }
            // The clear condition must list every trigger index used in this branch. If one is
            // left out, the latch is reset on that same frame and the sound plays again on each
            // following frame.
            if (PointLook_H88 != 4 && PointLook_H88 != 8 && PointLook_H88 != 22)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Run2") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LW_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RW_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RW_Run"))
        {
            if (PointLook_H88 == 20 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(0.75f, 1f);
                Sound8.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 20)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Walk_Start") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Walk_Start") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Start") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Start"))
        {
            if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Start") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Start"))
            {
                if (PointLook_H88 == 5 && RunSound_8 == false)
                {
                    Sound8.pitch = Random.Range(0.8f, 1.25f);
                    Sound8.PlayOneShot(flapClip, Random.Range(0.75f, 1f));
                    RunSound_8 = true;
                }
            }
            if (PointLook_H88 == 3 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(0.8f, 1f);
                Sound8.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            if (RunSound_8 == false)
            {
                if (PointLook_H88 == 8 || PointLook_H88 == 22)
                {
                    Sound8.pitch = Random.Range(0.8f, 1f);
                    Sound8.PlayOneShot(stepSoftClip, Random.Range(0.4f, 0.6f));
                    RunSound_8 = true;
                }
            }
            // This branch triggers at 3, 5, 8 and 22, and all four must stay in this list.
            if (PointLook_H88 != 3 && PointLook_H88 != 5 && PointLook_H88 != 8 && PointLook_H88 != 22)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Slow") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Slow") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Stop") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Stop"))
        {
            if (PointLook_H88 == 4 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(0.75f, 1f);
                Sound8.PlayOneShot(flapClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            if (PointLook_H88 == 11 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(peckClip, Random.Range(0.75f, 1f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 4 && PointLook_H88 != 11)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Walk_Stop") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Walk_Stop"))
        {
            if (PointLook_H88 == 3 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(0.75f, 1f);
                Sound8.PlayOneShot(flapClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            if (PointLook_H88 == 11 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(peckClip, Random.Range(0.75f, 1f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 3 && PointLook_H88 != 11)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LClose_Punch") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RClose_Punch") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpF"))
        {

            if (PointLook_H88 == 5 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.25f);
                Sound8.PlayOneShot(growlClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 5)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RR_Punch") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LL_ReceivePunch"))
        {
            if (PointLook_H88 == 5 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.25f);
                Sound8.PlayOneShot(chirpClip, Random.Range(0.75f, 1f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 5)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Sky_Attack"))
        {
            if (PointLook_H88 == 10 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }

            if (PointLook_H88 == 15 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            if (PointLook_H88 == 20 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 10 && PointLook_H88 != 15 && PointLook_H88 != 20)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_JumpF"))
        {
            if (PointLook_H88 == 3 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(squawkClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 3)
            {
                RunSound_8 = false;
            }
        }

        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("CL_JumpLToR") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("CL_JumpLToR"))
        {
            if (PointLook_H88 == 5 && RunSound_8 == false)
            {
                Sound8.pitch = Random.Range(1f, 1.5f);
                Sound8.PlayOneShot(purrClip, Random.Range(0.4f, 0.6f));
                RunSound_8 = true;
            }
            else if (PointLook_H88 != 5)
            {
                RunSound_8 = false;
            }
        }

        else
        {
            // The Run_FH/Run_FL sounds play only until the index passes 25. After that Canwalk8
            // stays true until a B_Attack or LAtk_Punch state clears it at line 608.
            if (Canwalk8 == false && (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_FH") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_FL")))
            {
                if (PointLook_H88 == 2 && RunSound_8 == false)
                {
                    Sound8.pitch = Random.Range(0.75f, 1f);
                    Sound8.PlayOneShot(chirpClip, Random.Range(0.75f, 1f));
                    RunSound_8 = true;
                }
                else if (PointLook_H88 == 22 && RunSound_8 == false)
                {
                    Sound8.PlayOneShot(stepSoftClip, Random.Range(0.75f, 1f));
                    RunSound_8 = true;
                }
                else if (PointLook_H88 != 2 && PointLook_H88 != 22)
                {
                    RunSound_8 = false;
                }

                // 25 is close to the end of the 0 to 30 range, so this sets the flag near the end
                // of the first loop.
                if (PointLook_H88 > 25)
                {
                    Canwalk8 = true;
                }
            }
            else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("B_Attack") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LAtk_Punch"))
            {
                if (PointLook_H88 == 5 && RunSound_8 == false)
                {
                    Sound8.pitch = Random.Range(0.75f, 1.25f);
                    Sound8.PlayOneShot(stepHardClip, Random.Range(0.75f, 1f));
                    RunSound_8 = true;
                }
                else if (PointLook_H88 != 5)
                {
                    RunSound_8 = false;
                }
                Canwalk8 = false;
            }
        }
    }

    /// <summary>
    /// Runs after the Animator has written this frame's pose, so each multiply below adds an offset
    /// on top of the animated bone rotation. The offsets don't build up over frames only because
    /// the animation rewrites these bones every frame.
    /// </summary>
    void LateUpdate()
    {
        // Clamped here rather than where they change, so Update and FixedUpdate can push these
        // values past their range for a frame before they are limited.
        Force_H88 = Mathf.Clamp(Force_H88, -10, 10);
        dime_camdis_8 = Mathf.Clamp(dime_camdis_8, -20, 0);
        DmeLook_H88 = Mathf.Clamp(DmeLook_H88, -30, 30);
        DmeLook_V88 = Mathf.Clamp(DmeLook_V88, -15, 15);

        // The sideways look is the mouse offset minus the turn lean. For example, DmeLook_H88 = 30
        // and Force_H88 = -10 give 40, which the next clamp cuts to 30.
        PointLook_V88 = DmeLook_H88;
        PointLook_V88 -= Force_H88;
        PointLook_V88 = Mathf.Clamp(PointLook_V88, -30, 30);

        // Neck, head and skull are in both the L and R lists, so they take this look rotation and
        // then the -Force_H88 roll at lines 637-639 in the same frame.
        BackL214.transform.localRotation *= Quaternion.Euler(new Vector3(-DmeLook_V88, 0f, -PointLook_V88));
        BackL112.transform.localRotation *= Quaternion.Euler(new Vector3(-DmeLook_V88, 0f, -PointLook_V88));
        BackL012.transform.localRotation *= Quaternion.Euler(new Vector3(-DmeLook_V88, 0f, -PointLook_V88));
        BackL011.transform.localRotation *= Quaternion.Euler(new Vector3(-DmeLook_V88, 0f, -PointLook_V88));
        BackL512.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, Force_H88));
        BackL11.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, Force_H88));
        BackL412.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, Force_H88));
        BackL310.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, Force_H88));
        BackR512.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR11.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR412.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR310.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR214.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR112.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR012.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        BackR011.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        Main012.transform.localRotation *= Quaternion.Euler(new Vector3(0, 0f, -Force_H88));
        Main011.transform.localRotation *= Quaternion.Euler(new Vector3(dime_camdis_8, 0, 0));
    }

    private float dime_standheight_8;
    private float GraSet;

    /// <summary>
    /// Time.deltaTime here gives the fixed timestep, so GraSet changes by the same amount every
    /// physics step whatever the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        // Uses the x scale as the size factor for gravity and for every Translate below. This
        // assumes the object is scaled evenly on all axes.
        dime_standheight_8 = transform.localScale.x;

        // This sets the global gravity, so it affects every rigidbody in the scene, not only this
        // character. For example, a scale of 0.5 gives (0, -20, 0).
        Physics.gravity = new Vector3(0f, -dime_standheight_8 * 40f, 0f);

        if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LW_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LR_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LR_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("L_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("L_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LW_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Walk"))
        {
            if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LW_Run"))
            {
                if (Input.GetKey(KeyCode.A))
                {
                    // In these run states, steering happens only during the first 80% of each
                    // loop of the clip. The lean still builds up for the whole time the key
                    // is held.
                    if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        // One degree per physics step. At a 0.02 s step that is 50 degrees per
                        // second.
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    }
                    Force_H88 += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    }
                    Force_H88 -= 0.2f;
                }
            }
            else
            {
                if (Input.GetKey(KeyCode.A))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    Force_H88 += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    Force_H88 -= 0.2f;
                }
            }


            // Moves the forward speed toward 0.1, rising at 0.5 per second and falling at 1 per
            // second. At a 0.02 s step it rises 0.01 per step, so starting from 0 it reaches 0.1
            // in about 10 steps.
            if (GraSet < 0.1f)
            {
                GraSet += Time.deltaTime * 0.5f;
            }
            else if (GraSet > 0.1f)
            {
                GraSet -= Time.deltaTime * 1f;
            }

            // When the next state is a close punch, the speed drops by a further 0.9 per second so
            // that movement winds down before the punch.
            if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LClose_Punch") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
            {
                GraSet -= Time.deltaTime * 0.9f;
            }
            // Moves in local space by GraSet * scale on each physics step, not per second. For
            // example, 0.1 at scale 1 gives 0.1 units every step.
            transform.Translate(0f, 0f, GraSet * dime_standheight_8);

        }
        else if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Run2") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RW_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RW_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("R_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("R_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LR_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LR_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RR_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RR_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("W_Tired") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Tired") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LB_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LB_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RB_Run") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RB_Run") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("B_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("B_Walk"))
        {
            // The steering axes are the reverse of the first group, so A and D turn the other way
            // in these states.
            if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("W_Run2") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RW_Run"))
            {
                if (Input.GetKey(KeyCode.A))
                {
                    if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    }
                    Force_H88 += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 < 0.8)
                    {
                        transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    }
                    Force_H88 -= 0.2f;
                }
            }
            else
            {
                if (Input.GetKey(KeyCode.A))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, 1, 0f));
                    Force_H88 += 0.2f;
                }
                else if (Input.GetKey(KeyCode.D))
                {
                    transform.localRotation *= Quaternion.AngleAxis(1, new Vector3(0f, -1, 0f));
                    Force_H88 -= 0.2f;
                }
            }

            // Drives the speed down to about -0.05, which means moving backward along local z.
            // There is no upward correction in this branch, so a speed that starts below -0.05
            // stays there.
            if (GraSet > -0.05f)
            {
                GraSet -= Time.deltaTime * 0.5f;
            }

            if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LClose_Punch") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
            {
                GraSet += Time.deltaTime * 0.6f;
            }
            transform.Translate(0f, 0f, GraSet * dime_standheight_8);
        }

        else if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("LB_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LB_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RR_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RR_Walk"))
        {
            if (Input.GetKey(KeyCode.Mouse1))
            {
                // In these sideways states the body turns by the mouse-look offset divided by 16
                // on each step. For example, an offset of 30 gives 1.875 degrees.
                transform.localRotation *= Quaternion.AngleAxis(DmeLook_H88 / 16, new Vector3(0f, 1, 0f));
                if (DmeLook_H88 < 0)
                {
                    Force_H88 += 0.5f;
                }
                else
                {
                    Force_H88 -= 0.5f;
                }
            }
            if (GraSet < 0.04f)
            {
                GraSet += Time.deltaTime * 0.5f;
            }
            // Negative x moves left in local space. The next branch uses positive x for the
            // right-hand states.
            transform.Translate(-GraSet * dime_standheight_8, 0f, 0f);
        }
        else if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RW_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RW_Walk") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RB_Walk") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("RB_Walk"))

        {
            if (Input.GetKey(KeyCode.Mouse1))
            {
                transform.localRotation *= Quaternion.AngleAxis(DmeLook_H88 / 16, new Vector3(0f, 1, 0f));
                if (DmeLook_H88 < 0)
                {
                    Force_H88 += 0.5f;
                }
                else
                {
                    Force_H88 -= 0.5f;
                }
            }
            if (GraSet < 0.04f)
            {
                GraSet += Time.deltaTime * 0.5f;
            }
            transform.Translate(GraSet * dime_standheight_8, 0f, 0f);
        }

        else if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Walk_Start") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Walk_Start") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Walk_Stop") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Walk_Stop") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Fly_JumpStart") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Fly_JumpStart") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Start") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Start"))
        {
            if (Input.GetKey(KeyCode.A))
            {

                transform.localRotation *= Quaternion.AngleAxis(1.25f, new Vector3(0f, -1, 0f));
                Force_H88 += 0.2f;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.localRotation *= Quaternion.AngleAxis(1.25f, new Vector3(0f, 1, 0f));
                Force_H88 -= 0.2f;
            }

            // Start states speed up faster, at 1.5 per second, up to about 0.3.
            if (GraSet < 0.3f)
            {
                GraSet += Time.deltaTime * 1.5f;
            }
            transform.Translate(0f, 0f, GraSet * dime_standheight_8);
        }
        else if (Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Slow") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Slow") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("Run_Stop") || Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("Run_Stop"))
        {
            if (GraSet < 0.15f)
            {
                GraSet += Time.deltaTime * 2.5f;
            }
            // After half the clip has played, the speed is zeroed on every step, so the character
            // stops moving for the rest of the stop animation.
            if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5)
            {
                GraSet = 0;
            }
            transform.Translate(0f, 0f, GraSet * dime_standheight_8);
        }
        else if (Mov_Anim8.GetCurrentAnimatorStateInfo(0).IsName("LClose_Punch") || Mov_Anim8.GetNextAnimatorStateInfo(0).IsName("RClose_Punch"))
        {
            GraSet = 0;
            transform.Translate(0f, 0f, GraSet * dime_standheight_8);
        }
    }
}
