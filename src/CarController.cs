/*
 * Drives a wheel-collider car from CrossInput axes and keeps its visuals in step. Start sets up
 * the rigidbody, the steering-wheel base rotation and the camera views. Update, while control is
 * enabled, cycles cameras and sets torque and steering. FixedUpdate measures speed, brakes,
 * recomputes drag, moves the wheel meshes and rewrites the body emission colour. Speed and
 * DragForce are shared fields, so each frame's torque uses the latest physics step's values.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	// GAME OBJECTS:
	public bool AllWheelDrive;
	public Transform CenterOfMassPoint;
	public Transform SteeringTransform;
	public float MaxTopSpeed;
	public GameObject[] CameraViews;
	public GameObject[] BodyRenderers;
	public GameObject InteriorObject;
	public Color BodyColor;
	public float DragForce;
	public float MotorTorque;
	public float CurrentSteerAngle;
	public bool IsBraking;

	private Quaternion steer;
	private Rigidbody vehicle;

	// VARS:
	public bool IsControlEnabled = true;
    public float DragCoefficient = 0.2f;
	public float MaxMotorTorque = 1000;
	public float BrakeForce = 1000;
	public float SteerAngleAddon = 14;
	public float SteerFalloffSpeed = 45;
	public float MaxSteerAngle = 32;
	public float MinSteerFactor = 1;
	public float SteerSpeed = 1;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public GameObject FrontLeftVisual;
	public GameObject FrontRightVisual;
	public GameObject RearLeftVisual;
	public GameObject RearRightVisual;

	private float prev_steer_angle;
	private float steer_angle;
	/// <summary>
	/// Countdown in seconds; once it drops below zero, SteerAngle picks a new random offset and
	/// adds 0.2 to 1 s back.
	/// </summary>
	private float tmp_angle = 0;
	private float tmp_duration;
	private int cam_idx = 0;
	private float speed;
	private float see_term;

	//===================
	void Start () {
		GetComponent<Rigidbody> ().centerOfMass = CenterOfMassPoint.localPosition;

		BodyColor = BodyRenderers [0].GetComponent<Renderer> ().material.GetColor ("_EmissionColor");
		steer = SteeringTransform.transform.rotation;

		if (InteriorObject) { InteriorObject.SetActive (false); }
		vehicle = GetComponent<Rigidbody> ();

		for (int i = 1; i < CameraViews.Length; i++) {
			CameraViews [i].SetActive (false);
		}
	}
	//===================
	void Update()
	{
		if(IsControlEnabled)
		{
	        ChangeCameraPos();
	        WheelEntity();
		}
	}
	void FixedUpdate () {
		if (IsControlEnabled) {
            // Converts m/s to km/h; 10 m/s gives 36.
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			ApplyBrakes ();
		}
		// Runs even with control disabled, reusing the last measured speed; coefficient 0.2 at 50
		// km/h gives 500.
		DragForce = DragCoefficient * Mathf.Pow (speed, 2);
		MoveWheel (FrontRightVisual, FrontRightWheel);
		MoveWheel (FrontLeftVisual, FrontLeftWheel);
		MoveWheel (RearRightVisual, RearRightWheel);
		MoveWheel (RearLeftVisual, RearLeftWheel);
		// Drag stays 0.9 above 100 m/s and is reset to 0.05 only while it is still exactly 0.9.
		if (vehicle.velocity.magnitude > 100f)
		{
			vehicle.drag = 0.9f;
		}
		else if (vehicle.drag == 0.9f)
		{
			vehicle.drag = 0.05f;
		}
		for (int i = 0; i < BodyRenderers.Length; i++) {
			BodyRenderers [i].GetComponent<Renderer> ().material.SetColor ("_EmissionColor", BodyColor);
		}
	}

	private void WheelEntity()
	{
		MotorTorque = MaxMotorTorque * CrossInput.GetAxis("Vertical");
		// Reverse input above 20 km/h gives no torque instead of driving backwards.
		if ((CrossInput.GetAxis("Vertical") < 0) && (speed>20)) MotorTorque = 0;
		// Example: full throttle, MaxMotorTorque 1000 and DragForce 500 leave 500.
		MotorTorque -= DragForce;
		RearLeftWheel.motorTorque = MotorTorque;
		RearRightWheel.motorTorque = MotorTorque;
		if (AllWheelDrive) {
			FrontRightWheel.motorTorque = MotorTorque;
			FrontLeftWheel.motorTorque = MotorTorque;
		}
		SteerAngle ();
	}
	//=======================
	void SteerAngle () {
		if (tmp_angle < 0) {
			see_term = UnityEngine.Random.Range (-0.4f, 0.4f) * speed;
			tmp_angle += UnityEngine.Random.Range (0.2f, 1f);
		}
		// Speed is turned back into m/s and divided by SteerFalloffSpeed. Lerp clamps this to
		// 0..1, so with the defaults 81 km/h gives 0.5 and a 16.5 degree limit, and from 162 km/h
		// up only MinSteerFactor remains.
		float see_angle = speed / 3.6f / SteerFalloffSpeed;
		float angle = Mathf.Lerp (MaxSteerAngle, MinSteerFactor, see_angle);
		angle *= CrossInput.GetAxis("Horizontal");
		FrontLeftWheel.steerAngle = angle;
		FrontRightWheel.steerAngle = angle;
		tmp_duration += Time.deltaTime * SteerSpeed;
		// The steering-wheel visual turns ten times the wheel angle plus the random offset.
		steer_angle = Mathf.Lerp (prev_steer_angle, angle * 10 + see_term, tmp_duration);
		CurrentSteerAngle = steer_angle;
		SteeringTransform.transform.localRotation = steer * Quaternion.Euler (new Vector3(0, CurrentSteerAngle, 0));
		prev_steer_angle = CurrentSteerAngle;
		// prev_steer_angle was just set to steer_angle, so this resets tmp_duration on each call,
		// and each lerp step is Time.deltaTime * SteerSpeed.
		if (prev_steer_angle == steer_angle) tmp_duration = 0;
		tmp_angle -= Time.deltaTime;
	}
	//===========================
	private void MoveWheel (GameObject _wheel, WheelCollider _whee_col) {
		Quaternion q;
		Vector3 p;
		_whee_col.GetWorldPose (out p, out q);
		_wheel.transform.position = p;
		_wheel.transform.rotation = q;
	}
	//================
	void ApplyBrakes () {
        if (IsBraking)
        {
            RearRightWheel.brakeTorque = BrakeForce;
            RearLeftWheel.brakeTorque = BrakeForce;
            RearLeftWheel.motorTorque = 0;
            RearRightWheel.motorTorque = 0;
            if (AllWheelDrive)
            {
                FrontRightWheel.brakeTorque = BrakeForce;
                FrontLeftWheel.brakeTorque = BrakeForce;
                FrontRightWheel.motorTorque = 0;
                FrontLeftWheel.motorTorque = 0;
            }
            // FixedUpdate writes this alpha to every body renderer: 1 while braking, 0.5
            // otherwise.
            BodyColor.a = 1f;
        }
        else
        {
            // Releasing clears all four wheels whether or not AllWheelDrive is set.
            RearRightWheel.brakeTorque = 0;
            RearLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
            FrontLeftWheel.brakeTorque = 0;
            BodyColor.a = 0.5f;
        }
	}
	//===========================
	private void ChangeCameraPos () {
		if (Camera.main != null) {
			if (Input.GetKeyDown (KeyCode.C)) {
				CameraViews [cam_idx].SetActive (false);
				cam_idx++;
				if (cam_idx >= CameraViews.Length) cam_idx = 0;
				CameraViews [cam_idx].SetActive (true);
				// View 1 is the only view that shows the interior and the only one the main camera
				// follows each frame.
				if (InteriorObject) { InteriorObject.SetActive (cam_idx == 1); }
			}
			if (cam_idx == 1) {
				Camera.main.transform.position = CameraViews [cam_idx].transform.position;
				Camera.main.transform.rotation = CameraViews [cam_idx].transform.rotation;
			}
		} else if (Camera.main == null) {
			Debug.Log ("Pleace check main camera !!!");
		}
	}
}
