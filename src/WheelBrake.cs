/*
 * Applies MaxBrakeTorque to the wheel collider in each frame the brake input's button is held, and
 * sets the torque back to zero otherwise.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/External/Wheel Brake")]
[RequireComponent(typeof(WheelCollider))] 
public class WheelBrake : MonoBehaviour {

	public float MaxBrakeTorque = 10000;
	WheelCollider wheel;
	[HideInInspector]
	public InputController BrakeInput = new InputController();


	void Start() {
		wheel = GetComponent<WheelCollider>();
	}
	
	void Update() {
		
		if ( null != wheel ) {
			if ( BrakeInput.GetButton() ) {
				wheel.brakeTorque = MaxBrakeTorque;
			} else {
				wheel.brakeTorque = 0;
			}
		}
		
	}

}
