using UnityEngine;
using App.Strings;

/// <summary>
/// Amphibious vehicle built on SimpleLand. GUI toggles registered in RegisterCallbacks switch dive
/// mode, invert the throttle and flag boosting. Update eases a dive speed, drives engine audio and
/// trades buoyancy volume against vertical input near the water. UpdateWheel and FixedUpdate use
/// the wheels as fins while diving. UpdateWheel writes _boosted, which FixedUpdate and Update read,
/// and _waterlvl from Awake serves as the surface height throughout.
/// </summary>
public class SubCar : SimpleLand
{
	public float maxSpeed = 45f;

	public AudioSource boostAudio;
	public AudioSource idleAudio;
	public bool applyCarSpec;
	public ParticleSystem spraySystem;

	int _invert = 1;

	float _dive = 1f;

	float _waterlvl;
	bool _isDiving;
	bool _isDove;

	Vector3 _localAngularVel;
	Vector3 _localWheelVel;
	/// <summary>
	/// Despite the name, this holds height above the water level, set in FixedUpdate.
	/// </summary>
	float _relativeVelocity;

	/// <summary>
	/// Velocity reference for SmoothDamp; its magnitude drives idle volume and ends the dive
	/// transition.
	/// </summary>
	float turn;

	float _targetDiveSpeed;
	float _diveSpeed;

	Buoyancy _buoyancy;

	/// <summary>
	/// Throttle axis times _invert, rewritten per wheel in UpdateWheel.
	/// </summary>
	float _boosted = 0f;
	bool _isMoving;

	public override void Awake() {
		base.Awake();
		RegisterCallbacks();

		// The string spec is parsed by ParseColor as "r,g,b", for example "1,0.5,0" giving an
		// opaque orange.
		if(applyCarSpec && GameData.GetCarSpec(StringTable.forkliftClr1(),string.Empty) != string.Empty){
			foreach(CarPaint part in GetComponentsInChildren<CarPaint>()){
				if(!GameData.GetCarSpec(StringTable.forkliftClr1(),StringTable.empty()).Equals(StringTable.empty()))
				part.ApplyPaintColor(new object[] { Utility.ParseColor(default(Color), GameData.GetCarSpec(StringTable.forkliftClr1(),StringTable.defaultclr())) });
				
				if(part.propagatePaint && (!GameData.GetCarSpec(StringTable.forkliftClr2(),StringTable.empty()).Equals(StringTable.empty())))
					part.ApplyAccentColor(new object[] { Utility.ParseColor(default(Color), GameData.GetCarSpec(StringTable.forkliftClr2(),StringTable.defaultclr())) });
			}
		}
		// Without a WaterLevel, _waterlvl stays 0.
		if (FindObjectOfType<WaterLevel>()) {
			_waterlvl = FindObjectOfType<WaterLevel>().StartWaterLevel;
		}
		// Update and BatteryVal read _buoyancy every frame, so a child Buoyancy must exist.
		_buoyancy = GetComponentInChildren<Buoyancy>();
	}

	#region Emitter

	void LiftCall(object[] param)
	{
		bool enabled = (bool)param[0];

		_invert = (enabled ? -1 : 1);
	}

	void BoostCall(object[] param)
	{
		bool val = (bool)param[0];

		_isMoving = val;
	}

	void PerformanceCall(object[] param)
	{
		bool val = (bool)param[0];

		// Both branches set _isDiving, so Update eases _diveSpeed toward 45 or back to 0. Idle
		// audio starts silent and gets louder in Update.
		if (val)   _targetDiveSpeed = maxSpeed;
		else _targetDiveSpeed = 0f;

		_isDove = val;
		_isDiving = true;

		if (idleAudio)
		{
			idleAudio.Play();
			idleAudio.volume = 0f;
		}

		if (_isDove && boostAudio) boostAudio.Play();
	}

	#endregion

	public void RegisterCallbacks()
	{
		GameGUI.RegisterPAdd(StringTable.vessel(), PerformanceCall);
		// Calling with false puts the vehicle in surface mode at startup.
		PerformanceCall(new object[] { false });

		GameGUI.RegisterPAdd(StringTable.forklift(), LiftCall);
		GameGUI.RegisterPAdd(StringTable.boost(), BoostCall);

		GameGUI.Register(StringTable.speedVal(), SpeedVal);
		GameGUI.Register(StringTable.GetText109(), BatteryVal);
		GameGUI.Register(StringTable.volume(), VolumeText);
	}

	object VolumeText(){
		return _dive;
	}

	object BatteryVal(){
		return 1 - _buoyancy.volume;
	}

	object SpeedVal(){
		return _relativeVelocity.ToString(StringTable.intStr());
	}

	void OnLevelWasLoaded(int level)
	{
		RegisterCallbacks();
	}

	// Initialization
	public override void Start() {
		base.Start();
	}

	public override void Update()
	{
		base.Update();

		if (boostAudio && boostAudio.isPlaying)
		{
			boostAudio.pitch = 1f + _boosted;
		}

		if (_isDiving)
		{
			// With smoothTime 1, turn is the current rate; idle volume is |turn| × 0.1, so 5
			// units/s gives 0.5, and under 0.1 ends the transition.
			_diveSpeed = Mathf.SmoothDamp(_diveSpeed, _targetDiveSpeed, ref turn, 1f);

			float ratio = Mathf.Abs(turn);

			if (idleAudio)
			{
				idleAudio.volume = ratio * 0.1f;
			}

			if (ratio < 0.1f)
			{
				_isDiving = false;

				if (idleAudio)
				{
					idleAudio.Stop();
				}

				Debug.Log(StringTable.shipStop());
				if (!_isDove && boostAudio)
				{
					boostAudio.Stop();
				}
			}
		}

		// Above one unit below the surface, _dive recovers at 0.3 per second, capped at 1.
		if (_relativeVelocity > -1) 
			_dive = System.Math.Min(_dive +  (Time.deltaTime*0.3f), 1f);
		if (_relativeVelocity < 1) {
			float vertical = CrossInput.GetAxis (StringTable.verticalMovement());


			// Upward input with volume above 0.1 only sprays; once _dive falls below 0.1, input is
			// ignored.
			if (vertical > 0 && _buoyancy.volume > .1f) {
				spraySystem.Emit (transform.position, Vector3.up, Random.Range (0.6f, 1.8f), 1f, (Color32)(Random.Range (0.5f, 1f) * Color.white));

			} else if (_dive < .1f)
				vertical = 0;
			else
				_dive = _dive + vertical * Time.deltaTime * 0.15f;

			// One second of full input lowers volume by 0.1, clamped to 0.05–1; BatteryVal shows 1
			// minus this.
			_buoyancy.volume = Mathf.Clamp(_buoyancy.volume - vertical * Time.deltaTime * 0.1f, .05f, 1f);
		}
	}

	public override void FixedUpdate()
	{
		// m/s times 3.6 gives km/h.
		ForwardSpeedKmh = Vector3.Dot(VehicleBody.velocity, transform.forward) * 3.6f;
		_relativeVelocity = transform.position.y - _waterlvl;
		if (_isDove || _isDiving)
		{
			_localAngularVel = transform.InverseTransformVector(VehicleBody.angularVelocity);
			_localWheelVel = transform.InverseTransformVector(VehicleBody.velocity).normalized;

			// Steering torque applies only while the throttle is under 0.2.
			if(_boosted < .2f)
			VehicleBody.AddTorque(transform.up * CrossInput.GetVerticalAxis() + transform.right * CrossInput.GetAxis(StringTable.horizontalMovement()), ForceMode.Acceleration);


			foreach (Wheel wheel in Wheels)
			{
				Vector3 myVar = VehicleBody.angularVelocity;
				_localAngularVel = transform.InverseTransformVector(myVar);

				float side = (_isMoving ? 1.5f : 1f);
				if (wheel.Visual.position.y > _waterlvl) side *= 0.5f;

				// The force points outward by the wheel's side sign. With mass 1000, throttle 1,
				// SmoothedSpeed 1, boost on and submerged, this gives 1000 × 5 × 1.5 = 7500 per
				// wheel.
				VehicleBody.AddForceAtPosition(wheel.Visual.right * Mathf.Sign(wheel.Visual.localPosition.x)
					* VehicleBody.mass * 5f * _boosted * wheel.SmoothedSpeed * side, wheel.Visual.position);

			}
		}

		if (_isMoving){
			// Shake is set here but not reset.
			CameraShake.Instance.ShakeAmount = 0.3f;
		}
	}

	public override void UpdateWheel(ref Wheel wheel)
	{
		if (_isDove || _isDiving)
		{
			Vector3 pos = wheel.Collider.transform.position;
			Quaternion quat;
			wheel.Collider.GetWorldPose(out pos, out quat);

			wheel.Visual.rotation = quat;
			wheel.Visual.position = pos;

			// Mathf.Sign returns 1 for 0, so centre wheels count as right or front.
			int invertWheel = (int)Mathf.Sign(wheel.Visual.localPosition.x);
			int forward = (int)Mathf.Sign(wheel.Visual.localPosition.z);

			float turnAmount = invertWheel * _diveSpeed;
			float flapTurn = 0f;

			// Pitch, damped pitch spin and forward motion combine with horizontal input into the
			// flap angle.
			float mod = transform.forward.y - (_localAngularVel.x * 0.8f) + (_localWheelVel.z * 0.1f);

			flapTurn += (mod + CrossInput.GetAxis(StringTable.horizontalMovement()) * 1.5f)
						* -forward * invertWheel * 30f;

			float planeAngle = (transform.right.y + (_localAngularVel.z * 0.3f)) * -30f;

			// The wheel on the side the body rolls toward, beyond 0.3, gets half the side force in
			// FixedUpdate.
			wheel.SmoothedSpeed = 1f;
			if (Mathf.Abs(transform.right.y + _localAngularVel.z) > 0.3f)
			{
				if (Mathf.Sign(transform.right.y + _localAngularVel.z) == invertWheel)
				{
					wheel.SmoothedSpeed = 0.5f;
				}
			}

			wheel.Visual.localEulerAngles = (Vector3.forward * planeAngle) +
										   (Vector3.up * turnAmount);

			if (wheel.Steers)
			{
				wheel.Visual.Rotate(0f, CrossInput.GetVerticalAxis() * 20f, flapTurn);
			}

			// rpm × 6 converts to degrees per second.
			wheel.RollAngle += wheel.Collider.rpm * Time.deltaTime * 6f;
			if (wheel.Collider.rpm > 300f)
			{
				if (wheel.Visual.position.y < _waterlvl)
					spraySystem.Emit(wheel.Visual.position, -wheel.Visual.forward, Random.Range(0.6f, 1.8f),
					1f, (Color32)(Random.Range(0.5f, 1f) * Color.white));
			}

			wheel.Visual.Rotate(wheel.RollAngle, 0f, 0f);
		}
		else
		{
			Vector3 pos = wheel.Collider.transform.position;
			Quaternion quat;
			wheel.Collider.GetWorldPose(out pos, out quat);

			wheel.Visual.rotation = quat;
			wheel.Visual.position = pos;
		}

		_boosted = CrossInput.GetAxis(StringTable.GetText272()) * _invert;

		wheel.Collider.brakeTorque = 0f;
		// A throttle of zero brakes at 50 times BrakeTorque, otherwise motor torque follows the
		// throttle.
		if (_boosted != 0f)
		{
			wheel.Collider.motorTorque = _boosted * BrakeTorque;
		}
		else
		{
			wheel.Collider.brakeTorque = BrakeTorque * 50f;
			wheel.Collider.motorTorque = 0f;
		}
	}
}
