/*
 * Drives a wing open and close cycle in which the left wing's angle is kept in BodySwaySpeed and
 * its pose in BodyOffset, while TailOffset holds the right wing's fixed pose. SetWings seeds
 * several body, tail, hand and foot values and calls resetkanat. resetkanat applies the wing
 * poses, clears the clip flags and copies every body, tail, neck, head, foot and hand setting into
 * static fields. LateUpdate steps the angle by 3.5 per frame, handles CloseRequested and
 * republishes the same statics, so they always reflect the latest frame.
 */
using UnityEngine;
using System;
public class WingFlapperFull : MonoBehaviour
{
    public Transform LeftWing;
    public Transform RightWing;
    public AnimWing.WingSoundClip[] LeftWingClips;
    public AnimWing.WingSoundClip[] RightWingClips;
    [Space(10)]
    public bool CloseRequested;
    bool closing = false;
    public float LeftWingAngle;
    float rightWingAngle;
    public Vector3 LeftWingEuler;
    Vector3 rightWingEuler;

    public Transform BodyTransform;
    /// <summary>
    /// Each public setting has an internal static Shared twin; statics hold one value for the whole
    /// type, so with several instances the last writer wins.
    /// </summary>
    internal static Transform SharedBodyTransform;
    public Transform TailTransform;
    internal static Transform SharedTailTransform;
    public AnimWing.WingSoundClip[] BodyClips;
    internal static AnimWing.WingSoundClip[] SharedBodyClips;
    public AnimWing.WingSoundClip[] TailClips;
    internal static AnimWing.WingSoundClip[] SharedTailClips;
    public bool UseBodySway;
    internal static bool SharedUseBodySway = false;
    public bool UseTailSway;
    internal static bool SharedUseTailSway = false;
    public float BodySwaySpeed;
    internal static float SharedBodySwaySpeed;
    public float TailSwaySpeed;
    internal static float SharedTailSwaySpeed;
    public Vector3 BodyOffset;
    internal static Vector3 SharedBodyOffset;
    public Vector3 TailOffset;
    internal static Vector3 SharedTailOffset;
    [Space(2)]
    public Transform NeckTransform;
    internal static Transform SharedNeckTransform;
    public Transform HeadTransform;
    internal static Transform SharedHeadTransform;
    public AnimWing.WingSoundClip[] NeckClips;
    internal static AnimWing.WingSoundClip[] SharedNeckClips;
    public AnimWing.WingSoundClip[] HeadClips;
    internal static AnimWing.WingSoundClip[] SharedHeadClips;
    public bool UseNeckSway;
    internal static bool SharedUseNeckSway = false;
    public bool UseHeadSway;
    internal static bool SharedUseHeadSway = false;
    public float NeckSwaySpeed;
    internal static float SharedNeckSwaySpeed;
    public float HeadSwaySpeed;
    internal static float SharedHeadSwaySpeed;
    public Vector3 NeckOffset;
    internal static Vector3 SharedNeckOffset;
    public Vector3 HeadOffset;
    internal static Vector3 SharedHeadOffset;

    [Space(2)]
    public Transform LeftFootTransform;
    internal static Transform SharedLeftFootTransform;
    public Transform RightFootTransform;
    internal static Transform SharedRightFootTransform;
    public Transform LeftHandTransform;
    internal static Transform SharedLeftHandTransform;
    public Transform RightHandTransform;
    internal static Transform SharedRightHandTransform;
    public AnimWing.WingSoundClip[] LeftFootClips;
    internal static AnimWing.WingSoundClip[] SharedLeftFootClips;
    public AnimWing.WingSoundClip[] RightFootClips;
    internal static AnimWing.WingSoundClip[] SharedRightFootClips;
    public AnimWing.WingSoundClip[] LeftHandClips;
    internal static AnimWing.WingSoundClip[] SharedLeftHandClips;
    public AnimWing.WingSoundClip[] RightHandClips;
    internal static AnimWing.WingSoundClip[] SharedRightHandClips;
    public bool UseLeftFootSway;
    internal static bool SharedUseLeftFootSway = false;
    public bool UseRightFootSway;
    internal static bool SharedUseRightFootSway = false;
    public bool UseLeftHandSway;
    internal static bool SharedUseLeftHandSway = false;
    public bool UseRightHandSway;
    internal static bool SharedUseRightHandSway = false;
    public float LeftFootSwaySpeed;
    internal static float SharedLeftFootSwaySpeed;
    public float RightFootSwaySpeed;
    internal static float SharedRightFootSwaySpeed;
    public float LeftHandSwaySpeed;
    internal static float SharedLeftHandSwaySpeed;
    public float RightHandSwaySpeed;
    internal static float SharedRightHandSwaySpeed;
    public Vector3 LeftFootOffset;
    internal static Vector3 SharedLeftFootOffset;
    public Vector3 RightFootOffset;
    internal static Vector3 SharedRightFootOffset;
    public Vector3 LeftHandOffset;
    internal static Vector3 SharedLeftHandOffset;
    public Vector3 RightHandOffset;
    internal static Vector3 SharedRightHandOffset;

    public void SetWings()
    {
        // BodySwaySpeed and BodyOffset serve as the left wing's angle and pose. The -2.5 x tilt
        // lasts only until the first LateUpdate, which rewrites BodyOffset as (0, 150, 0) because
        // the angle is already 150.
        BodySwaySpeed = 150;
        BodyOffset = new Vector3(-2.5f, BodySwaySpeed, 0f);
        // This zero, like SharedTailSwaySpeed below, is replaced when resetkanat copies the
        // instance values 150 and -150.
        SharedBodySwaySpeed = 0;
	        TailSwaySpeed = -150;
	        // TailOffset becomes the right wing's pose (-5, -150, 0); LateUpdate never changes it.
	        TailOffset = new Vector3(-5f, TailSwaySpeed, 0);
	        SharedTailSwaySpeed = 0;

        // Clears four of the eight instance Use flags; UseTailSway, UseNeckSway, UseHeadSway and
        // UseLeftFootSway keep their current values.
        UseRightHandSway = false;
        UseBodySway = false;
        UseLeftHandSway = false;
        UseRightFootSway = false;

        RightHandSwaySpeed = 150;
        // LeftFootOffset takes the 150 as its y component. RightFootOffset reads
        // SharedRightHandSwaySpeed after it was set to 0, so it becomes (0, 0, 0), and resetkanat
        // later sets that static to 150.
        LeftFootOffset = new Vector3(0f, RightHandSwaySpeed, 0);
        SharedRightHandSwaySpeed = 0;
        RightFootOffset = new Vector3(SharedRightHandSwaySpeed, 0, 0);

        resetkanat();
    }

    public void resetkanat()
    {
        // Clears seven Shared Use flags, all except SharedUseHeadSway; each is set again from its
        // instance field further down, so on return every Shared flag equals its instance field.
        closing = false;
        SharedUseBodySway = false;
        SharedUseTailSway = false;
        SharedUseNeckSway = false;
        SharedUseLeftFootSway = false;
        SharedUseRightFootSway = false;
        SharedUseLeftHandSway = false;
        SharedUseRightHandSway = false;
        // Reapplies BodyOffset and TailOffset, the wing poses here, to the wing transforms.
        LeftWing.localEulerAngles = BodyOffset;
        RightWing.localEulerAngles = TailOffset;
        // With closing just reset, every left and right clip gets IsOpening false.
        foreach (AnimWing.WingSoundClip clip in LeftWingClips)
            clip.IsOpening = closing;
        foreach (AnimWing.WingSoundClip clip in RightWingClips)
            clip.IsOpening = closing;

        // Copies every body, tail, neck, head, foot and hand setting to its static; the array and
        // Transform fields share references with the instance, not copies.
        SharedBodyTransform = BodyTransform;
        SharedTailTransform = TailTransform;
        SharedBodySwaySpeed = BodySwaySpeed;
        SharedTailSwaySpeed = TailSwaySpeed;
        SharedUseBodySway = UseBodySway;
        SharedUseTailSway = UseTailSway;
        SharedTailClips = TailClips;
        SharedBodyClips = BodyClips;
        SharedBodyOffset = BodyOffset;
        SharedTailOffset = TailOffset;

        SharedNeckTransform = NeckTransform;
        SharedHeadTransform = HeadTransform;
        SharedNeckSwaySpeed = NeckSwaySpeed;
        SharedHeadSwaySpeed = HeadSwaySpeed;
        SharedUseNeckSway = UseNeckSway;
        SharedUseHeadSway = UseHeadSway;
        SharedHeadClips = HeadClips;
        SharedNeckClips = NeckClips;
        SharedNeckOffset = NeckOffset;
        SharedHeadOffset = HeadOffset;

        SharedLeftFootTransform = LeftFootTransform;
        SharedRightFootTransform = RightFootTransform;
        SharedLeftHandTransform = LeftHandTransform;
        SharedRightHandTransform = RightHandTransform;
        SharedLeftFootClips = LeftFootClips;
        SharedRightFootClips = RightFootClips;
        SharedLeftHandClips = LeftHandClips;
        SharedRightHandClips = RightHandClips;
        SharedLeftFootSwaySpeed = LeftFootSwaySpeed;
        SharedRightFootSwaySpeed = RightFootSwaySpeed;
        SharedLeftHandSwaySpeed = LeftHandSwaySpeed;
        SharedRightHandSwaySpeed = RightHandSwaySpeed;
        SharedUseLeftFootSway = UseLeftFootSway;
        SharedUseRightFootSway = UseRightFootSway;
        SharedUseLeftHandSway = UseLeftHandSway;
        SharedUseRightHandSway = UseRightHandSway;
        SharedLeftFootOffset = LeftFootOffset;
        SharedRightFootOffset = RightFootOffset;
        SharedLeftHandOffset = LeftHandOffset;
        SharedRightHandOffset = RightHandOffset;
    }
    public void LateUpdate()
    {
        // From 150, 20 frames of -3.5 reach 80, where the closed pose (3, 80, 0) is applied and
        // both flags clear. The angle then rises for 20 frames back to 150, and the transform is
        // left untouched in between.
        if (closing)
        {
            BodySwaySpeed -= 3.5f;
            if (BodySwaySpeed <= 80)
            {

                BodyOffset = new Vector3(3f, BodySwaySpeed, 0f);
                LeftWing.localEulerAngles = BodyOffset;
                // The right wing is reset to TailOffset at both ends of the cycle, so any outside
                // change to its rotation holds only until then.
                RightWing.localEulerAngles = TailOffset;
                closing = false;
                CloseRequested = false;
            }

        }
        else
            BodySwaySpeed = Mathf.Min(BodySwaySpeed + 3.5f, 150f);
        // Mathf.Min holds the idle angle at 150, so every idle frame rewrites BodyOffset and both
        // wing rotations.
        if (BodySwaySpeed >= 150)
        {

            BodyOffset = new Vector3(0f, BodySwaySpeed, 0f);
            LeftWing.localEulerAngles = BodyOffset;
            RightWing.localEulerAngles = TailOffset;
        }
        // A request made before the angle is back at 150 is held until it gets there; the drop
        // starts on the next frame.
        if (CloseRequested)
        {
            if (BodySwaySpeed >= 150)
            {
                closing = true;
            }
        }

        // SharedBodySwaySpeed here carries the live wing angle, changing by 3.5 per frame while
        // the wing moves.
        SharedBodyTransform = BodyTransform;
        SharedTailTransform = TailTransform;
        SharedBodySwaySpeed = BodySwaySpeed;
        SharedTailSwaySpeed = TailSwaySpeed;
        SharedUseBodySway = UseBodySway;
        SharedUseTailSway = UseTailSway;
        SharedTailClips = TailClips;
        SharedBodyClips = BodyClips;
        SharedBodyOffset = BodyOffset;
        SharedTailOffset = TailOffset;

        SharedNeckTransform = NeckTransform;
        SharedHeadTransform = HeadTransform;
        SharedNeckSwaySpeed = NeckSwaySpeed;
        SharedHeadSwaySpeed = HeadSwaySpeed;
        SharedUseNeckSway = UseNeckSway;
        SharedUseHeadSway = UseHeadSway;
        SharedHeadClips = HeadClips;
        SharedNeckClips = NeckClips;
        SharedNeckOffset = NeckOffset;
        SharedHeadOffset = HeadOffset;

        SharedLeftFootTransform = LeftFootTransform;
        SharedRightFootTransform = RightFootTransform;
        SharedLeftHandTransform = LeftHandTransform;
        SharedRightHandTransform = RightHandTransform;
        SharedLeftFootClips = LeftFootClips;
        SharedRightFootClips = RightFootClips;
        SharedLeftHandClips = LeftHandClips;
        SharedRightHandClips = RightHandClips;
        SharedLeftFootSwaySpeed = LeftFootSwaySpeed;
        SharedRightFootSwaySpeed = RightFootSwaySpeed;
        SharedLeftHandSwaySpeed = LeftHandSwaySpeed;
        SharedRightHandSwaySpeed = RightHandSwaySpeed;
        SharedUseLeftFootSway = UseLeftFootSway;
        SharedUseRightFootSway = UseRightFootSway;
        SharedUseLeftHandSway = UseLeftHandSway;
        SharedUseRightHandSway = UseRightHandSway;
        SharedLeftFootOffset = LeftFootOffset;
        SharedRightFootOffset = RightFootOffset;
        SharedLeftHandOffset = LeftHandOffset;
        SharedRightHandOffset = RightHandOffset;
    }
    public void UpdateWingAngle()
    {
        // Dashes, dots, semicolons and E, N and P become #, *, ~, +, ^ and $. Since no output
        // character is a target, a second call leaves the string unchanged.
        string machinePos = PlayerPrefs.GetString("MachinePos", "851-673-752-270--38--38-1.3-0");
        machinePos = machinePos.Replace("-", "#");
        machinePos = machinePos.Replace(".", "*");
        machinePos = machinePos.Replace(";", "~");
        machinePos = machinePos.Replace("E", "+");
        machinePos = machinePos.Replace("N", "^");
        machinePos = machinePos.Replace("P", "$");
        PlayerPrefs.SetString("MachinePos", machinePos);
        Debug.Log("Kaydedildi");
    }
}
