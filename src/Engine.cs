using UnityEngine;

[AddComponentMenu("UnityFS/Dynamics/Engine")]
public class Engine : AircraftAttachment {
	// thrust at full throttle, in newtons
	public float MaxThrust = 10000.0f;
	
	// speed of the air blown back at full throttle
	public float MaxWashSpeed = 20.0f;
	
	// air blown back by the engine, in world space; PropWash hands it to the wings behind
	[HideInInspector]
	public Vector3 washVector = Vector3.zero;
	
	private float currentThrust;
	private Aircraft aircraft;
	private Rigidbody body;
	
	public void Start () {
		aircraft = GetComponentInParent<Aircraft>();
		body = GetComponentInParent<Rigidbody>();
	}
	
	public void FixedUpdate () {
		// The aircraft's throttle input, held within its throttle limit.
		float throttle = Mathf.Clamp(aircraft.Controller.GetAxis(), 0.0f, aircraft.ThrottleLimit);
		currentThrust = throttle * MaxThrust;
		
		// pushes the aircraft along the engine's forward axis, at the engine
		body.AddForceAtPosition(transform.forward * currentThrust, transform.position);
		washVector = -transform.forward * throttle * MaxWashSpeed;
	}
	
	public float GetCurrentThrust () {
		return currentThrust;
	}
}
