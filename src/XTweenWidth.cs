/*
 * Tweens the RectTransform's width between fromWidth and toWidth, leaving its height untouched,
 * while XTweener drives Apply with a progress from 0 to 1.
 */
using UnityEngine;

public class XTweenWidth: XTweener
{
    public float fromWidth = 100f;
    public float startWidth;
    public float toWidth;
    public float endWidth;
    [UnityEngine.HideInInspector]
    public string label;
    [UnityEngine.HideInInspector]
    public float currentWidth;

    public override void Capture ()
        {
            currentWidth = GetComponent<RectTransform> ().sizeDelta.x;
            startWidth = fromWidth;
            endWidth = toWidth;
        }

    public override void Apply (float a)
        {
            // A progress of 0.5 from 100 to 300 gives a width of 200.
            currentWidth = UnityEngine.Mathf.Lerp (startWidth, endWidth, a);

            Commit ();
        }

    public override void Commit ()
        {
            UnityEngine.Vector2 size;
            size = GetComponent<RectTransform> ().sizeDelta;
            size.x = currentWidth;
            GetComponent<RectTransform> ().sizeDelta = size;
        }

    public override void Snapshot ()
        {
            // Forward replay starts from wherever the width currently is.
            startWidth = currentWidth;
            endWidth = toWidth;
        }

    public override void Restore ()
        {
            // Reverse playback counts progress down, so this lerp runs from the current width back
            // to fromWidth.
            startWidth = fromWidth;
            endWidth = currentWidth;
        }
}
