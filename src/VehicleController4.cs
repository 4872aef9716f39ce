/*
 * Declares vehicle state as Unity component fields and has no methods of its own. Public fields
 * are serialized, so they can be set in the Inspector or by other scripts. Private fields are not
 * serialized and start at their type defaults. Several public values are paired with a private
 * field of the same type.
 */
using UnityEngine;

public class VehicleController4 : MonoBehaviour
{
	public bool IsLeftIndicatorOn;

	public bool IsRightIndicatorOn;

	public bool IsHeadlightOn;

	public bool IsBrakeLightOn;

	/// <summary>
	/// Unassigned Transform and GameObject references stay null, so any reader must handle them
	/// being empty.
	/// </summary>
	public Transform FrontLeftMount;

	public Transform FrontRightMount;

	public Transform RearLeftMount;

	public Transform RearRightMount;

	public float SteerLimit;

	public float TopSpeed;

	public GameObject[] LeftHeadlights;

	public GameObject[] RightHeadlights;

	public GameObject[] LeftTaillights;

	public GameObject[] RightTaillights;

	public GameObject DashboardPanel;

	public GameObject ExhaustSmoke;

	/// <summary>
	/// Without initializers, both colors start as all-zero, transparent black, until set in the
	/// Inspector.
	/// </summary>
	public Color BrakeGlowColor;

	public Color ReverseGlowColor;

	/// <summary>
	/// Twenty-two separate floats rather than an array, each serialized and edited as its own
	/// Inspector field.
	/// </summary>
	public float TorqueCurvePoint1;

	public float TorqueCurvePoint2;

	public float TorqueCurvePoint3;

	public float TorqueCurvePoint4;

	public float TorqueCurvePoint5;

	public float TorqueCurvePoint6;

	public float TorqueCurvePoint7;

	public float TorqueCurvePoint8;

	public float TorqueCurvePoint9;

	public float TorqueCurvePoint10;

	public float TorqueCurvePoint11;

	public float TorqueCurvePoint12;

	public float TorqueCurvePoint13;

	public float TorqueCurvePoint14;

	public float TorqueCurvePoint15;

	public float TorqueCurvePoint16;

	public float TorqueCurvePoint17;

	public float TorqueCurvePoint18;

	public float TorqueCurvePoint19;

	public float TorqueCurvePoint20;

	public float TorqueCurvePoint21;

	public float TorqueCurvePoint22;

	public bool IsBoosting;

	public bool IsHandbrakeOn;

	/// <summary>
	/// Eight WheelCollider slots; any left unassigned are null.
	/// </summary>
	public WheelCollider WheelSlot1;

	public WheelCollider WheelSlot2;

	public WheelCollider WheelSlot3;

	public WheelCollider WheelSlot4;

	public WheelCollider WheelSlot5;

	public WheelCollider WheelSlot6;

	public WheelCollider WheelSlot7;

	public WheelCollider WheelSlot8;

	public GameObject EffectSlot1;

	public GameObject EffectSlot2;

	public GameObject EffectSlot3;

	public GameObject EffectSlot4;

	public GameObject EffectSlot5;

	public GameObject EffectSlot6;

	public GameObject EffectSlot7;

	public GameObject EffectSlot8;

	public float Throttle;

	private float currentThrottle;

	public float Brake;

	private float currentBrake;

	public float Steering;

	private float currentSteering;

	public float Clutch;

	private float currentClutch;

	public float Gas;

	private float currentGas;

	public float Nitro;

	private float currentNitro;

	public int GearIndex;

	private int currentGear;

	/// <summary>
	/// Left uninitialized, this is the all-zero quaternion, not Quaternion.identity, until it is
	/// assigned.
	/// </summary>
	public Quaternion InitialRotation;

	private Quaternion currentRotation;

	public Rigidbody Body;

	private Rigidbody cachedBody;
}
