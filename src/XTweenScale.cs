/*
 * Scales the object between a Start/End pair. Capture and Restore start from FromScale, Snapshot
 * starts from the last current scale, and Apply lerps the pair and commits it to localScale.
 */
using UnityEngine;

public class XTweenScale : XTweener
{
    public Vector3 FromScale = new Vector3(1f, 1f, 1f);
    public Vector3 StartScale = new Vector3(1f, 1f, 1f);
    public Vector3 ToScale = new Vector3(1f, 1f, 1f);
    public Vector3 EndScale = new Vector3(1f, 1f, 1f);
    [HideInInspector]
    public string to_Tween_id;

    [HideInInspector]
    public Vector3 CurrentScale;
    public override void Capture()
    {
        CurrentScale = GetComponent<RectTransform>().localScale;
        StartScale = FromScale;
        EndScale = ToScale;
    }
    public override void Apply(float curBezval)
    {

        CurrentScale = Vector3.Lerp(StartScale, EndScale, curBezval);
        Commit();
    }
    public override void Commit()
    {
        transform.localScale = CurrentScale;
    }
  
    public override void Snapshot()
    {
        // Continues from wherever the last Apply left the scale, for example 0.5, heading to
        // ToScale instead of jumping back to FromScale.
        StartScale = CurrentScale;
        EndScale = ToScale;
    }
 
    public override void Restore()
    {
        
        StartScale = FromScale;
        EndScale = CurrentScale;
    }
}
