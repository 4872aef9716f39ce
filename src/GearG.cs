/*
 * Turns the object about z by one tooth per second, with speedCurve shaping each step and an
 * optional click per step; each full second locks the current angle as the next base.
 */
using UnityEngine;

public class GearG : MonoBehaviour {

    public int stepCount = 16;
    public AnimationCurve speedCurve;
    public float speedMultiplier = 1f;
    public AudioClip clickSound;

    private float deltaTime;
    private float toothAngle = 30f;
    private float oldAngle;
    private Vector3 rotVector = Vector3.zero;

    void Start() {
        // With 16 steps, each step turns 22.5 degrees.
        toothAngle = 360f / stepCount;
    }

    void Update () {
        deltaTime += Time.deltaTime;
        if (deltaTime > 1f) {
            deltaTime = 0f;
            oldAngle = rotVector.z;
            if (clickSound) {
                AudioSource.PlayClipAtPoint(clickSound, Camera.main.transform.position);
            }
        }
        rotVector.z = oldAngle + speedCurve.Evaluate(deltaTime * speedMultiplier) * toothAngle; 
        transform.eulerAngles = rotVector;
    }
}
