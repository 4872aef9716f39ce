/*
 * Each frame points this object's local rotation along the direction from Target to itself, plus
 * Offset.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour{
	public Transform Target;
	public Vector3 Offset;
		
	void Update() {
		Vector3 relativePos = transform.localPosition - Target.localPosition;
		Quaternion rotation = Quaternion.LookRotation (relativePos + Offset);
		transform.localRotation = rotation;
	}
}
