/*
 * Drives a time-based tween each frame and hands a curve-shaped progress to the overridable Apply.
 * Subclasses hold the tweened value: Capture reads the initial state, Snapshot and Restore set the
 * endpoints before forward or reverse replay, and Commit writes the value. The elapsed field holds
 * a pending delay as a negative number and otherwise the position within duration. Direction 0 or
 * 1 plays forward and -1 plays in reverse. With pointerHold set, play runs only while a pointer is
 * held on the object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class XTweener: MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    [UnityEngine.HideInInspector]
    public bool enabledOnStart = true;
    [UnityEngine.HideInInspector]
    public XTweener.Style style;
    [UnityEngine.HideInInspector]
    public float delay;
    [UnityEngine.HideInInspector]
    public float elapsed;
    [UnityEngine.HideInInspector]
    public int direction;
    public bool pointerHold;
    [UnityEngine.HideInInspector]
    public AnimationCurve curve = new AnimationCurve (new Keyframe (0f, 0f, 0f, 1f), new Keyframe (1f, 1f, 1f, 0f));

    [UnityEngine.HideInInspector]
    public float duration = 1f;
    [UnityEngine.HideInInspector]
    public bool ignoreTimeScale = true;
    [UnityEngine.HideInInspector]
    public bool playing = true;
    [UnityEngine.HideInInspector]
    public bool playOnEnable = true;

    private void OnEnable ()
        {
            if ((playOnEnable == true) && pointerHold == false) {

                Capture ();

                // Sample(0) shows the start value at once but clears playing, which the next step
                // sets again.
                Sample (0.0f);

                playing = true;

                // A negative elapsed is the delay still to wait; Update counts it up to zero
                // before any progress is applied. Reverse play starts near the end, as in Start.
                if (direction != -1)
                    elapsed = -delay;
                else
                    elapsed = duration - 0.01f;
            }
        }
    private void Start ()
        {
            Capture ();

            if (direction != -1) {

                // A negative delay is made positive so elapsed starts at or below zero.
                if (delay < 0)
                    delay = Mathf.Abs (delay);

                elapsed = -delay;
            } else {

                elapsed = duration - 0.01f;
            }
            if (pointerHold == true)
                playing = false;
        }
    private void Update ()
        {
            // When the time scale is honoured, any slowed or paused time scale halts the tween
            // entirely; otherwise steps use unscaled time.
            if (ignoreTimeScale == false && Time.timeScale < 1.0f) return;

            if (playing == false) return;

            // Frame steps are capped at 0.2 seconds, so a long hitch advances the tween by at most
            // that much.
            float step = Mathf.Min (0.2f, Time.unscaledDeltaTime);

            if (elapsed < 0.0f) {

                elapsed = (elapsed + step);

                return;
            }

            // A zero duration jumps straight to the end value for the current direction; elapsed
            // is then not below duration, so the block below is skipped.
            if (duration == 0) {

                if (direction != -1)
                    Apply (1);
                else
                    Apply (0);
            }

            if (elapsed < duration) {

                if (direction == -1)
                    elapsed += (-step);
                else
                    elapsed += step;

                // This equals elapsed / duration: with duration 2 and elapsed 0.5, progress is
                // 0.25 before the curve reshapes it.
                float progress = (elapsed / (duration / 100.0f)) / 100.0f;

                progress = curve.Evaluate (progress);

                Apply (progress);

                if (elapsed >= duration || elapsed < 0.0f) {
                    switch (style) {

                    case Style.Once:

                        playing = false;

                        elapsed = duration;

                        // Once disables the component, so replaying needs it enabled again, which
                        // runs OnEnable.
                        SetEnabled (false);

                        break;

                    case Style.Loop:

                        if (direction == -1) {

                            elapsed = duration - 0.01f;

                        } else {

                            elapsed = 0;
                        }

                        break;

                    case Style.PingPong:

                        // Direction 0 counts as forward, so it is set to 1 before flipping to -1.
                        if (direction == 0) direction = 1;

                        direction = -direction;

                        if (elapsed >= duration) {

                            elapsed = duration - 0.01f;
                        }
                        break;
                    }
                }
            }
        }
    public void Restart ()
        {
            playing = true;

            // Restart and ResetAndPlay both rewind forward play to zero, skipping any delay, and
            // let Snapshot reset the subclass's endpoints.
            elapsed = 0;

            direction = 0;

            Snapshot ();
        }
    public void Pause ()
        {
            playing = false;
        }
    public void Resume ()
        {
            playing = true;
        }
    public void ResetAndPlay ()
        {
            playing = true;

            elapsed = 0;

            direction = 0;

            Snapshot ();
        }
    public void PlayReverse ()
        {
            playing = true;

            direction = -1;

            // Starting just below duration lets the elapsed < duration check in Update run the
            // first reverse step.
            elapsed = duration - 0.01f;

            Restore ();
        }
    public void Toggle ()
        {
            playing = true;

            if (direction == -1) {

                direction = 0;

                elapsed = 0;

                Snapshot ();

            } else {

                direction = -1;

                elapsed = duration - 0.01f;

                Restore ();
            }
        }
    public void Sample (float a)
        {
            playing = false;

            Apply (a);
        }
    public void SetStyle (XTweener.Style a)
        {
            style = a;
        }
    public void SetEnabled (bool a)
        {
            this.enabled = a;
        }
    public virtual void Capture ()
        {
        }
    public virtual void Apply (float a)
        {
        }
    public virtual void Commit ()
        {
        }
    public virtual void Snapshot ()
        {
        }
    public virtual void Restore ()
        {
        }
    public void OnPointerUp (PointerEventData a)
        {
            // Releasing pauses a held tween where it is, and OnPointerDown resumes it from the
            // same elapsed.
            if (pointerHold == true) {

                playing = false;
            }
        }
    public void OnPointerDown (PointerEventData a)
        {
            if (pointerHold == true) {

                playing = true;
            }
        }
    [UnityEngine.HideInInspector]
    public enum Style {

        Once,
        Loop,
        PingPong,
    }
}
