using UnityEngine;

/// <summary>
/// Unity component; it can only be added to a GameObject, never made with new.
/// Tells the foliage it touches (touchBendingCollisionGS) which way and how fast it moves.
/// </summary>
public class touchBendingPlayerListener : MonoBehaviour
{
    // The speed that bends the foliage fully; faster movement bends it no further.
    public float maxSpeed = 2.0f;

    // The direction of the last movement (unit length; kept while standing still) and the speed
    // as a share of maxSpeed, 0 to 1.
    public Vector3 TargetLocalPos;
    public float TargetSpeed;

    private Vector3 lastPosition;

    void Awake ()
    {
        lastPosition = transform.position;
    }

    void Update ()
    {
        Vector3 moved = transform.position - lastPosition;
        lastPosition = transform.position;
        if (Time.deltaTime > 0f)
            TargetSpeed = Mathf.Clamp01(moved.magnitude / Time.deltaTime / maxSpeed);
        if (moved != Vector3.zero)
            TargetLocalPos = moved.normalized;
    }
}
