/*
 * Opens and closes a left wing on request and publishes body and tail settings to static fields.
 * SetWings sets fixed start poses and calls resetkanat, which applies them, clears the clip flags
 * and publishes the statics. LateUpdate runs a small cycle on LeftWingAngle: setting
 * CloseRequested at 150 starts closing, the angle falls to 80, then it rises back to 150. The
 * statics are republished every frame.
 */
using UnityEngine;
using System;
public class WingFlapperExtended : MonoBehaviour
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

    public void SetWings()
    {
        LeftWingAngle = 150;
        LeftWingEuler = new Vector3(0f, LeftWingAngle, 0f);
        rightWingAngle = 0;
        // The right wing's angle goes into the x component here, and LateUpdate never changes it.
        rightWingEuler = new Vector3(rightWingAngle, 0f, 0f);
        resetkanat();
    }

    public void resetkanat()
    {
        closing = false;
        LeftWing.localEulerAngles = LeftWingEuler;
        RightWing.localEulerAngles = rightWingEuler;
        foreach (AnimWing.WingSoundClip clip in LeftWingClips)
            clip.IsOpening = closing;
        foreach (AnimWing.WingSoundClip clip in RightWingClips)
            clip.IsOpening = closing;

        SharedBodyClips = BodyClips;
        SharedTailClips = TailClips;
        SharedBodySwaySpeed = BodySwaySpeed;
        SharedTailSwaySpeed = TailSwaySpeed;
        SharedUseBodySway = UseBodySway;
        SharedUseTailSway = UseTailSway;
        SharedBodyTransform = BodyTransform;
        SharedTailTransform = TailTransform;
        SharedBodyOffset = BodyOffset;
        SharedTailOffset = TailOffset;
    }
    public void LateUpdate()
    {
        // Closing takes 20 frames to go from 150 to 80. The wing transform is written only at the
        // two ends, so it holds its last pose while the angle moves between them.
        if (closing)
        {
            LeftWingAngle -= 3.5f;
            if (LeftWingAngle <= 80)
            {

                // The closed pose adds a 3 degree x tilt, which the open pose at 150 resets to 0.
                LeftWingEuler = new Vector3(3f, LeftWingAngle, 0f);
                LeftWing.localEulerAngles = LeftWingEuler;
                RightWing.localEulerAngles = rightWingEuler;
                closing = false;
                CloseRequested = false;
            }

        }
        else
            LeftWingAngle = Mathf.Min(LeftWingAngle + 3.5f, 150f);
        // Mathf.Min caps the open angle at 150, so this branch rewrites the same open pose on
        // every idle frame.
        if (LeftWingAngle >= 150)
        {

            LeftWingEuler = new Vector3(0f, LeftWingAngle, 0f);
            LeftWing.localEulerAngles = LeftWingEuler;
            RightWing.localEulerAngles = rightWingEuler;
        }
        // A request made while the wing is still opening waits until it reaches 150; closing then
        // begins with the next frame's step.
        if (CloseRequested)
        {
            if (LeftWingAngle >= 150)
            {
                closing = true;
            }
        }
        // Statics are per type, so with several instances the last one to run LateUpdate wins.
        SharedBodyClips = BodyClips;
        SharedTailClips = TailClips;
        SharedBodySwaySpeed = BodySwaySpeed;
        SharedTailSwaySpeed = TailSwaySpeed;
        SharedUseBodySway = UseBodySway;
        SharedUseTailSway = UseTailSway;
        SharedBodyTransform = BodyTransform;
        SharedTailTransform = TailTransform;
        SharedBodyOffset = BodyOffset;
        SharedTailOffset = TailOffset;
    }
    public void UpdateWingAngle()
    {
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
