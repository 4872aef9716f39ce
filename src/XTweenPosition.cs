/*
 * Tweens a UI element's anchored position. Capture reads the current anchored position and sets
 * the Start/End pair from the From/To fields. Apply interpolates between that pair and writes the
 * result. Snapshot and Restore rebuild the pair around the last current value.
 */
using UnityEngine;

public class XTweenPosition : XTweener
{
    public Vector3 FromPosition = new Vector3(0f, 0f, 0f);
    public Vector3 StartPosition = new Vector3(0f, 0f, 0f);
    public Vector3 ToPosition = new Vector3(0f, 0f, 0f);
    public Vector3 EndPosition = new Vector3(0f, 0f, 0f);
    [HideInInspector]
    public string to_Tween_id;
    public bool IsRelative = false;

    [HideInInspector]
    public Vector3 CurrentPosition;
  
    public override void Capture()
    {
       
        CurrentPosition = GetComponent<RectTransform>().anchoredPosition;
        StartPosition = FromPosition;
        EndPosition = ToPosition;
        // With IsRelative, From/To are offsets: a current position of (50,20) with From zero and
        // To (100,0) gives Start (50,20) and End (150,20).
        if (IsRelative)
        {
            StartPosition = FromPosition+CurrentPosition;
            EndPosition = ToPosition+ CurrentPosition;
        }
    }
    public override void Apply(float curBezval)
    {
       
        // Vector3.Lerp clamps curBezval to 0..1, so curve values past either end hold at Start or
        // End.
        CurrentPosition = Vector3.Lerp(StartPosition, EndPosition, curBezval);       
        Commit();
    }
    public override void Commit()
    {
        GetComponent<RectTransform>().anchoredPosition = CurrentPosition;
    }

    public override void Snapshot()
    {
        StartPosition = CurrentPosition;
        EndPosition = ToPosition;
    }

    public override void Restore()
    {
        StartPosition = FromPosition;
        EndPosition = CurrentPosition;
    }
}
