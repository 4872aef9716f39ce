/*
 * Each frame, turns the object toward the aircraft's horizontal heading, then negates its local
 * pitch angle so the display tilts against the aircraft.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cockpit/Attitude Indicator")]
public class AttitudeIndicator : MonoBehaviour
{
	public AttitudeIndicator()
	{
	}
	
	public void Update()
	{
		Vector3 up = transform.root.forward;
		up.y = 0.0f;
		up.Normalize();
		
		transform.LookAt(transform.position + up);
		transform.localEulerAngles = new Vector3(-transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
	}
}
