/*
 * Each frame, copies the target's position onto this object but pins its height, defaulting the
 * target to the player.
 */
using UnityEngine;

public class AxisFollow : MonoBehaviour {
    public float height = 450f;
    public Transform Target;
    private Vector3 tempPosition;

    void Start()
    {
        if(!Target)
        {
            Target = GameManager.GetPlayer().transform;
        }
    }

    void Update()
    {
        tempPosition = Target.position;
        tempPosition.y = height;
        transform.position = tempPosition;
    }
}
