/*
 * Each physics step lifts the body against gravity by an amount set from one input axis, pushes it
 * along its forward direction flattened onto the horizontal plane, and applies a torque that turns
 * it back toward world up and steers it. Start caches the Rigidbody, and FixedUpdate relies on it.
 */
using UnityEngine;
using App.Strings;

public class Hovercraft : MonoBehaviour {

	Rigidbody rb;
	float _zoom = 1f;

	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
	}
	
	void FixedUpdate () {
		Vector3 fwd = transform.forward;
		fwd.y = 0f;

		// An axis value of 0.5 gives 1, so the force below exactly opposes Physics.gravity, while
		// 0 adds no lift.
		_zoom = CrossInput.GetAxis(StringTable.charactergrav()) * 2f;

		rb.AddForce(-_zoom * Physics.gravity 
			+ CrossInput.GetAxis(StringTable.horizontalMovement()) * fwd.normalized * 10f,
			ForceMode.Acceleration);

		float Mass = 30f;
		float InertiaTensor = 75f;

		// The angle is degrees of spin scaled by 30/75 = 0.4, which predicts where up will point;
		// the cross with world up gives the righting axis.
		Vector3 unScaledTorque = Quaternion.AngleAxis(rb.angularVelocity.magnitude * Mathf.Rad2Deg * Mass / InertiaTensor, rb.angularVelocity) * transform.up;
		Vector3 levelingTorque = Vector3.Cross(unScaledTorque, Vector3.up);
		// When upside down the cross product shrinks toward zero, so it is normalized to keep
		// righting.
		if (transform.up.y < 0) {
			levelingTorque = levelingTorque.normalized;
		}
		rb.AddTorque(levelingTorque * InertiaTensor * InertiaTensor * 2.0f);

		rb.AddTorque(transform.up * CrossInput.GetVerticalAxis() * Time.deltaTime * rb.mass * 60f
			+ transform.right * CrossInput.GetAxis(StringTable.horizontalMovement()) * rb.mass * 10f, ForceMode.Force);
	}
}
