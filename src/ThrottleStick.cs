/*
 * Tilts the throttle about rotationAxis from its starting rotation in proportion to the input axis
 * clamped to 0..1, so input 0.4 with maxAngle 15 gives 6 degrees.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cockpit/Throttle Stick")]
public class ThrottleStick : MonoBehaviour
{
	public float maxAngle = 15.0f;
	public Vector3 rotationAxis = new Vector3(1f, 0f, 0f);
	
	[HideInInspector]
	public InputController input = new InputController();
	
	private Quaternion baseTransform = Quaternion.identity;
	
	private void Start()
	{
		rotationAxis.Normalize();
		baseTransform = transform.localRotation;
	}
	
	private void Update()
	{
		float rot = input.GetAxis();
		rot = Mathf.Clamp(rot, 0.0f, 1f);
		rot *= maxAngle;
		transform.localRotation = baseTransform;
		transform.Rotate(rotationAxis, rot);
	}
}
