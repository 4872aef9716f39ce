/*
 * Rotates the object by interpolating Euler angles between a Start/End pair. Capture, Snapshot and
 * Restore set that pair from the From/To fields or the last current rotation, and Apply writes
 * each step through Commit.
 */
using UnityEngine;
public class XTweenRotation : XTweener
{
    public Vector3 FromRotation = new Vector3(0f, 0f, 0f);
    public Vector3 StartRotation = new Vector3(0f, 0f, 0f);
    public Vector3 ToRotation = new Vector3(0f, 0f, 0f);
    public Vector3 EndRotation = new Vector3(0f, 0f, 0f);
    [HideInInspector]
    public string to_Tween_id;
    public bool IsRelative = false;

    [HideInInspector]
    public Vector3 CurrentRotation ;
    
    
    public override void Capture()
    {

        CurrentRotation = GetComponent<RectTransform>().eulerAngles;
        StartRotation = FromRotation;
        EndRotation = ToRotation;
    }
    public override void Apply(float curBezval)
    {
        
        // Angles are lerped per axis with no wraparound, so 0 to 270 passes through 135 at 0.5
        // instead of turning back by 90.
        CurrentRotation = Vector3.Lerp(StartRotation, EndRotation, curBezval);
        Commit();
    }
    public override void Commit()
    {
        // Writes world-space angles, the same space as the RectTransform eulerAngles read in
        // Capture.
        transform.eulerAngles = CurrentRotation;
    }

    public override void Snapshot()
    {
        StartRotation = CurrentRotation;
        EndRotation = ToRotation;
    }

    public override void Restore()
    {
        StartRotation = FromRotation;
        EndRotation = CurrentRotation;

    }
}
