/*
 * Tweens a GameObject's world position, Euler rotation, local scale and, for UI elements,
 * sizeDelta between two captured states. Capture chooses what to drive (the RectTransform if
 * present, else the Transform) and records start and end values from StartObject and endObject,
 * using this object when either is null. Apply interpolates those values by progress, writes them
 * to that target, then calls Commit to copy them onto this object's own components. Capture must
 * run before Apply, because Apply reads the recorded fields and the target reference that Capture
 * sets.
 */
using UnityEngine;
public class XTweenTransform
    : XTweener
{
    
    public UnityEngine.GameObject StartObject;
    private UnityEngine.RectTransform startRect;
    private UnityEngine.Transform startTransform;
    public UnityEngine.GameObject endObject;
    private UnityEngine.RectTransform endRect;
    private UnityEngine.Transform endTransform;
    private UnityEngine.Vector3 startPosition;
    private UnityEngine.Vector3 startRotation;
    private UnityEngine.Vector3 startScale;
    private UnityEngine.Vector3 endPosition;
    private UnityEngine.Vector3 endRotation;
    private UnityEngine.Vector3 endScale;
    private UnityEngine.Vector2 startSize;
    private UnityEngine.Vector2 endSize;
    [HideInInspector]
    public string Label;
    [HideInInspector]
    public UnityEngine.RectTransform targetRect;
    [HideInInspector]
    public UnityEngine.Transform targetTransform;
    public XTweenTransform()
        : base()
    {
    }
    /// <summary>
    /// Records both states when called; changing StartObject, endObject or the objects' transforms
    /// afterwards has no effect until Capture runs again.
    /// </summary>
    public override void Capture()
    {
        if (GetComponent<RectTransform>() != null)
        {
            targetRect = GetComponent<RectTransform>();
        }
        else
        {
            targetTransform = transform;
        }
        if (StartObject == null)
        {
            CaptureStartState(gameObject);
        }
        else
        {
            CaptureStartState(StartObject);
        }
        if (endObject == null)
        {
            CaptureEndState(gameObject);
        }
        else
        {
            CaptureEndState(endObject);
        }
    }
    public override void Apply(float progress)
    {
        // Vector3.Lerp clamps progress to 0..1, so values beyond that range hold at the endpoints.
        // Rotation is lerped per Euler component, not as a quaternion: going from 350 to 10
        // degrees at progress 0.5 gives 180, sweeping the long way round.
        Vector3 positionLerp = Vector3.Lerp(startPosition, endPosition, progress);
        Vector3 rotationLerp = Vector3.Lerp(startRotation, endRotation, progress);
        Vector3 scaleLerp = Vector3.Lerp(startScale, endScale, progress);
        if (targetRect != null)
        {
            // Size is written only if at least one captured state came from a RectTransform; when
            // one side is a plain Transform, its fixed 100 by 100 size is the value used for that
            // side.
            if (startRect != null || endRect != null)
            {
                Vector2 sizeLerp = Vector2.Lerp(startSize, endSize, progress);
                targetRect.sizeDelta = sizeLerp;
            }
            targetRect.position = positionLerp;
            targetRect.eulerAngles = rotationLerp;
            targetRect.localScale = scaleLerp;
        }
        else
        {
            // targetTransform is set by Capture only when this object has no RectTransform.
            targetTransform.position = positionLerp;
            targetTransform.eulerAngles = rotationLerp;
            targetTransform.localScale = scaleLerp;
        }
        Commit();
    }
    public override void Commit()
    {
        // Reads the target's current values and writes them to this object's own RectTransform or
        // Transform, choosing the branch by whether targetRect was set.
        if (targetRect != null)
        {
            Vector3 rPostion = targetRect.position;
            Vector2 rSizeDelta = targetRect.sizeDelta;
            Vector3 rRotation = targetRect.eulerAngles;
            Vector3 rScale = targetRect.localScale;
            GetComponent<RectTransform>().position = rPostion;
            GetComponent<RectTransform>().sizeDelta = rSizeDelta;
            GetComponent<RectTransform>().eulerAngles = rRotation;
            GetComponent<RectTransform>().localScale = rScale;
        }
        else
        {
            Vector3 rPostion = targetTransform.position;
            Vector3 rRotation = targetTransform.eulerAngles;
            Vector3 rScale = targetTransform.localScale;
            transform.position = rPostion;
            transform.eulerAngles = rRotation;
            transform.localScale = rScale;
        }
    }
    /// <summary>
    /// Makes this object the start source, so the next Capture records its state at that moment as
    /// the start.
    /// </summary>
    public override void Snapshot()
    {
        StartObject = gameObject;
    }
    public override void Restore()
    {
        // Makes this object the end source for the next Capture.
        endObject = gameObject;
    }
    public void CaptureStartState(GameObject source)
    {
        if (source.GetComponent<RectTransform>() != null)
        {
            startRect = source.GetComponent<RectTransform>();
            startPosition = startRect.position;
            startSize = startRect.sizeDelta;
            startRotation = startRect.eulerAngles;
            startScale = startRect.localScale;
        }
        else
        {
            startTransform = source.transform;
            startPosition = startTransform.position;
            // A plain Transform has no sizeDelta, so this state gets a fixed 100 by 100 size.
            startSize = new Vector2(100, 100);
            startRotation = startTransform.eulerAngles;
            startScale = startTransform.localScale;
        }
    }
    public void CaptureEndState(GameObject source)
    {
        if (source.GetComponent<RectTransform>() != null)
        {
            endRect = source.GetComponent<RectTransform>();
            endPosition = endRect.position;
            endSize = endRect.sizeDelta;
            endRotation = endRect.eulerAngles;
            endScale = endRect.localScale;
        }
        else
        {
            endTransform = source.transform;
            endPosition = endTransform.position;
            endSize = new Vector2(100, 100);
            endRotation = endTransform.eulerAngles;
            endScale = endTransform.localScale;
        }
    }
}
