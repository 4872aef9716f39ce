using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The motorbike's own control: BikeCamera writes its inputs and reads its readings, BikeSwitch
/// selects it and takes its camera points. Only the selected bike with its engine input on, fuel
/// left and not wrecked runs its motor: throttle pushes it along its forward axis (backwards with
/// reverse) and burns fuel, steer turns it with its speed, brake slows it; speed and rpm follow.
/// A crash above 15 m/s wrecks it.
/// </summary>
public class BikeControl : MonoBehaviour
{
	[System.Serializable]
	public class BikeSettings
	{
		public bool automatic_gear = true;
		public Transform bikeTransform;
		public List<Transform> bike_camera_waypoints = new List<Transform>();
	}

	[System.Serializable]
	public class BikeData
	{
		public Transform lookTarget;
		public List<Transform> cameraPoints = new List<Transform>();
	}

	public BikeSettings bike_settings = new BikeSettings();
	public BikeData m_dataMgr = new BikeData();
	public bool m_selectBike;

	public float throttle_input;
	public float steer_input;
	public float brake_input;
	public bool reverse_input;
	public bool engine_input;

	public bool motor_on;
	public bool bike_is_destroyed;
	public float bike_speed_mph;
	public float engine_rpm;
	public int gasoline_amount = 100;
	public float current_nitro_percent = 100;

	// m/s² at full throttle, degrees a second at full steer, fuel units a second at full throttle.
	const float Acceleration = 8f;
	const float TurnRate = 60f;
	const float FuelBurn = 0.5f;
	const float CrashSpeed = 15f;

	Rigidbody body;
	float fuel;

	void Start()
	{
		body = GetComponent<Rigidbody>();
		fuel = gasoline_amount;
	}

	void FixedUpdate()
	{
		motor_on = m_selectBike && engine_input && !bike_is_destroyed && gasoline_amount > 0;
		if (motor_on)
		{
			float drive = throttle_input * (reverse_input ? -1f : 1f);
			body.AddForce(transform.forward * drive * Acceleration, ForceMode.Acceleration);
			Quaternion turn = Quaternion.Euler(0f, steer_input * TurnRate * Time.deltaTime, 0f);
			transform.rotation = turn * transform.rotation;
			body.velocity = turn * body.velocity;
			fuel = Mathf.Max(fuel - Mathf.Abs(throttle_input) * FuelBurn * Time.deltaTime, 0f);
			gasoline_amount = (int)System.Math.Ceiling(fuel);
		}
		body.velocity *= Mathf.Clamp01(1f - brake_input * Time.deltaTime * 2f);

		// m/s to mph; the engine idles at 800 rpm and revs with throttle and speed.
		bike_speed_mph = body.velocity.magnitude * 2.237f;
		engine_rpm = motor_on ? 800f + Mathf.Abs(throttle_input) * 2000f + bike_speed_mph * 20f : 0f;
	}

	void OnCollisionEnter(Collision collision)
	{
		if (collision.relativeVelocity.magnitude > CrashSpeed)
		{
			bike_is_destroyed = true;
		}
	}
}
