/*
 * Poses and animates two wing transforms. SetWings loads saved angles from PlayerPrefs, and
 * resetkanat applies them and marks every sound clip as not opening. LateUpdate then moves each
 * wing 3.5 degrees per frame while its opening flag is set.
 */
using UnityEngine;
using System;
public class WingFlapper : MonoBehaviour
{
    public Transform LeftWing;
    public Transform RightWing;
    public AnimWing.WingSoundClip[] LeftWingClips;
    public AnimWing.WingSoundClip[] RightWingClips;
    bool leftWingOpening = false;
    bool rightWingOpening = false;
    float leftWingAngle;
    float rightWingAngle;
    Vector3 leftWingEuler;
    Vector3 rightWingEuler;

    public void SetWings()
    {
        // With no key stored the defaults apply: left 150, right 0; the right wing keeps an 18
        // degree x tilt either way.
        leftWingAngle = PlayerPrefs.GetFloat("Kanat0", 150f);
        leftWingEuler = new Vector3(0f, leftWingAngle, 0f);
        rightWingAngle = PlayerPrefs.GetFloat("Kanat1", 0f);
        rightWingEuler = new Vector3(18f, rightWingAngle, 0f);
        resetkanat();
    }

    public void resetkanat()
    {
        leftWingOpening = false;
        rightWingOpening = false;

        LeftWing.localEulerAngles = leftWingEuler;
        RightWing.localEulerAngles = rightWingEuler;
        foreach (AnimWing.WingSoundClip clip in LeftWingClips)
            clip.IsOpening = leftWingOpening;
        foreach (AnimWing.WingSoundClip clip in RightWingClips)
            clip.IsOpening = rightWingOpening;
    }
    public void LateUpdate()
    {
        // The limit check follows the step, so the left wing stops after 22 frames from 150, at
        // 227, and the right one after 65 frames from 0, at -227.5.
        if (leftWingOpening)
        {
	                leftWingAngle += 3.5f;

	                leftWingEuler = new Vector3(0f, leftWingAngle, 0f);
	                LeftWing.localEulerAngles = leftWingEuler;
            if (leftWingAngle >= 225)
                leftWingOpening = false;
        }

        if (rightWingOpening)
        {
	                rightWingAngle -= 3.5f;
	                rightWingEuler = new Vector3(18f, rightWingAngle, 0f);
	                RightWing.localEulerAngles = rightWingEuler;
            if (rightWingAngle <= -225)
                rightWingOpening = false;
        }
    }
    public void UpdateWingAngle()
    {
        string machinePos = PlayerPrefs.GetString("MachinePos", "851-673-752-270--38--38-1.3-0");
        // None of the replacement characters is itself a target, so the order of the replacements
        // doesn't matter and a second run changes nothing more; for example "1.3-0" becomes
        // "1*3#0".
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
