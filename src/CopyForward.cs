/*
 * Each frame after updates, this object copies the main camera's rotation and, while following is
 * on, lifts its starting local height by a fraction of the target's world height, capped at a
 * ceiling.
 */
using UnityEngine;

public class CopyForward : MonoBehaviour
{
    public bool IsFollowEnabled = false;
    public Transform Target;
    public float MaxHeight;
    Vector3 localPos;
    Vector3 cameraLocalPos;
    public float HeightFactor = 0.3f;

    private void Start()
    {
        localPos = transform.localPosition;
        // Turns MaxHeight from an offset into an absolute local cap: a start y of 1 with MaxHeight
        // 2 gives 3.
        MaxHeight = transform.localPosition.y + MaxHeight;
    }

    private void LateUpdate()
    {
        transform.rotation = Camera.main.transform.rotation;
        if (IsFollowEnabled)
        {
            cameraLocalPos = localPos;
            // With HeightFactor 0.3, target y 10 and start y 1, this gives 4, which the next line
            // clamps to a cap of 3.
            cameraLocalPos.y = localPos.y + (HeightFactor * Target.position.y);
            cameraLocalPos.y = Mathf.Min(cameraLocalPos.y, MaxHeight);
            transform.localPosition = cameraLocalPos;
        }
    }
}
