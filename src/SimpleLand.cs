/*
 * Drives a wheeled vehicle on Unity physics. Each Update reads the CrossInput axes, sets the steer
 * angle on steering wheels, then passes each Wheel by ref to UpdateWheel, which poses the visual,
 * tracks slip and tire marks, and applies motor and brake torque to non-steering wheels; the
 * changed struct is then copied back into the array. FixedUpdate measures forward speed in km/h,
 * which Update later uses for the steering limit and engine pitch, and BoltAlike pushes the body
 * upright with a lean that grows with speed. maxSlip is reset every Update and raised by grounded
 * wheels to set the skid volume. Collisions shake the camera and can shatter Destroyable objects.
 */
using UnityEngine;
using System;

public class SimpleLand : MonoBehaviour
{
    [System.Serializable]
    public struct Wheel
    {
        public Transform Visual;
        public WheelCollider Collider;
        public Transform SteerTransform;

        public float TiltFactor;
        public bool Steers;
        public WheelHit LastHit;

        public bool KeepLevel;
        /// <summary>
        /// The fields marked NonSerialized are per-wheel runtime state that UpdateWheel reads and
        /// writes from frame to frame; they are not saved with the scene.
        /// </summary>
        [NonSerialized] public int TireMarkId;
        [NonSerialized] public float RollAngle;
        [NonSerialized] public float SlipIntensity;
        [NonSerialized] public float SkidAmount;
        [NonSerialized] public float SmoothedSpeed;
        [NonSerialized] public float LastRpm;
    }

    public Transform CenterOfMassPoint;
    public float BrakeTorque = 300;
    float sensitivity = 1;
    protected float ForwardSpeedKmh;
    public float sensitivityLimit = 1000;

    public Wheel[] Wheels;
    public AudioSource SkidAudio;
    public AudioSource EngineAudio;
    public Nitro Nitrous;
    protected Rigidbody VehicleBody;

    public bool LimitSteerAtSpeed;
    public bool AlignToGround;
    int droneLayer;

    RaycastHit groundHit;
    float bolt;
    float maxSlip = 0;
    public float AntiRollStrength = 3;
    WheelHit hit;


    /// <summary>
    /// With the default values this is 1 / 1000 = 0.001, returned boxed as an object.
    /// </summary>
    public object GetSensitivityRatio()
    {
        return sensitivity / sensitivityLimit;
    }

    // Use this for initialization
    public virtual void Awake()
    {

        // Registers the speed text, not a nitro value, under the "Nitro" key.
        GameGUI.Register("Nitro", GetSpeedText);
        // Replaces any Nitro assigned in the inspector with the first one found on this object or
        // its children.
        Nitrous = GetComponentInChildren<Nitro>();

    }

    // Use this for initialization
    public virtual void Start()
    {
        VehicleBody = GetComponent<Rigidbody>();
        if (CenterOfMassPoint)
        {
            // localPosition is relative to the point's parent, so it matches the body's local
            // space only when the point is a direct child.
            VehicleBody.centerOfMass = CenterOfMassPoint.localPosition;
        }
    }


    // Update is called once per frame
    public virtual void Update()
    {
        maxSlip = 0;


        float inputSteer = CrossInput.GetVerticalAxis();
        // The inverted mask lets the ground raycast in BoltAlike hit every layer except
        // DronFlyZone.
        droneLayer = ~LayerMask.GetMask("DronFlyZone");

        for (int i = 0; i < Wheels.Length; i++)
        {
            Wheel w = Wheels[i];
            if (w.Steers)
            {
                if (inputSteer == 0)
                {
                    // With no steering input, the wheel turns by 0.7 degrees per m/s of sideways
                    // velocity, so 5 m/s of sideways slide gives 3.5 degrees.
                    w.Collider.steerAngle = Vector3.Dot(VehicleBody.velocity, transform.right) * 0.7f;
                }
                else
                {
                    if (LimitSteerAtSpeed && ForwardSpeedKmh > 0)
                    {
                        float vel = ForwardSpeedKmh * 0.4f;
                        // Caps the steer angle at asin(3 / (0.4 × km/h)). At 50 km/h: 3 / 20 =
                        // 0.15, which gives about 8.6 degrees. At 10 km/h the cap is about 48.6
                        // degrees, so the full 30 is allowed. At 7.5 km/h or below the ratio
                        // clamps to 1, giving 90 degrees.
                        float drift = Mathf.Asin(Mathf.Clamp01(3 / vel)) * Mathf.Rad2Deg;
                        drift = Mathf.Max(drift, 3);
                        w.Collider.steerAngle = Mathf.Clamp(30 * inputSteer, -drift, drift);
                    }
                    else
                    {
                        w.Collider.steerAngle = inputSteer * 30;
                    }
                }
            }
            // Wheel is a struct, so the local copy must be written back after the by-ref update,
            // or the changes are lost.
            UpdateWheel(ref w);
            Wheels[i] = w;
        }


        if (SkidAudio) SkidAudio.volume = Mathf.Lerp(SkidAudio.volume, maxSlip * 2, Time.deltaTime * 5);
        if (EngineAudio)
        {
            float pitch = Mathf.Abs(ForwardSpeedKmh / 20);

            int t = (int)pitch + 1;
            // Gives a sawtooth pitch that works like gears. At 50 km/h: raw 2.5, t = 3,
            // Repeat(2.5, 1.5) = 1.0, and 1.0 / 3 + 1 ≈ 1.33. At 10 km/h it wraps to exactly 1.0.
            pitch = Mathf.Repeat(pitch, t * 0.5f) / t + 1;
            EngineAudio.pitch = pitch;
        }
    }



    public virtual void FixedUpdate()
    {
        // Velocity along the car's forward axis, converted from m/s to km/h. It is negative when
        // reversing.
        ForwardSpeedKmh = Vector3.Dot(VehicleBody.velocity, transform.forward) * 3.6f;
        if (VehicleBody.velocity.magnitude > 100)
        {
            VehicleBody.drag = 0.9f;
        }
        else
        {
            // Restores the low drag only if the high value set above is still in place, so a drag
            // set by other code is left alone.
            if (VehicleBody.drag == 0.9f)
            {
                VehicleBody.drag = 0.05f;
            }

        }

        if (Nitrous)
        {
            if (Nitrous.IsActive)
            {
                // While nitro is active, the vertical (steering) axis also adds yaw torque
                // directly.
                VehicleBody.AddTorque(transform.up * CrossInput.GetVerticalAxis(), ForceMode.Acceleration);
            }
        }


        BoltAlike();
    }

    void BoltAlike()
    {
        if (Physics.Raycast(transform.position, Vector3.down, out groundHit, 20f, droneLayer))
        {
            if (AlignToGround)
            {

                // The target up vector leans sideways with steering. The lean is 0.01 per km/h and
                // reaches its limit of 0.5 at 50 km/h.
                Vector3 upper = Vector3.up + transform.right * Mathf.Min(0.5f, Mathf.Abs(ForwardSpeedKmh) / 100) * CrossInput.GetVerticalAxis();

                up = Vector3.Lerp(up, upper, Time.deltaTime * 2);
                Vector3 tork_calc = up - transform.up;
                // Keeps only the error along the car's right axis, so only roll is corrected.
                tork_calc = Vector3.Project(tork_calc, transform.right);

                Vector3 tork = tork_calc;

                Vector3 r = transform.InverseTransformVector(VehicleBody.angularVelocity);
                r.x = 0;
                r.y = 0;
                tork = transform.InverseTransformVector(tork);
                // Adds half the local roll rate into the right-axis component, which damps
                // rocking.
                tork.x += r.z * 0.5f;
                tork = transform.TransformVector(tork);

                tiltCorrection = tork;

                // A force applied 0.1 above the centre of mass creates a rolling moment.
                // CenterOfMassPoint must be set whenever AlignToGround is on.
                VehicleBody.AddForceAtPosition(tork * VehicleBody.mass * AntiRollStrength, transform.TransformPoint(CenterOfMassPoint.localPosition + Vector3.up * 0.1f));
            }
        }
    }

    Vector3 tiltCorrection = Vector3.right;
    Vector3 up = Vector3.up;
    void OnDrawGizmos()
    {
        if (CenterOfMassPoint)
        {
            Gizmos.color = Color.yellow;
            Gizmos.DrawSphere(transform.TransformPoint(CenterOfMassPoint.localPosition + Vector3.up * 0.5f), 0.05f);
            Vector3 tork_calc = Vector3.up - transform.up;
            tork_calc = Vector3.Project(tork_calc, transform.right);
            // Draws only the uncorrected tilt error, without lean or damping, and overwrites the
            // tiltCorrection field.
            tiltCorrection = tork_calc;
            Gizmos.DrawLine(transform.TransformPoint(CenterOfMassPoint.localPosition + Vector3.up * 0.5f), transform.TransformPoint(CenterOfMassPoint.localPosition + Vector3.up * 0.5f) + tiltCorrection);
        }



    }



    public object GetSpeedText()
    {
        // The cast truncates toward zero, so 57.9 gives "57KM/H" and -3.4 gives "-3KM/H".
        return ((int)ForwardSpeedKmh).ToString("0") + "KM/H";
    }

    public virtual void UpdateWheel(ref Wheel wheel)
    {
        Vector3 position = wheel.Collider.transform.position;
        Quaternion quaternion;
        // GetWorldPose overwrites the position read above with the wheel centre at its current
        // suspension travel.
        wheel.Collider.GetWorldPose(out position, out quaternion);
        // The rotation is set fresh each frame, so the Rotate call below does not add up over
        // frames.
        wheel.Visual.rotation = quaternion;
        if (!wheel.SteerTransform)
        {
            if (wheel.Collider.GetGroundHit(out hit))
            {
                if (wheel.KeepLevel)
                {
                    Vector3 OldMedpos = wheel.Visual.position;
                    OldMedpos.y = position.y;
                    wheel.Visual.position = OldMedpos;
                }
                else
                {
                    // Slip intensity reaches its maximum of 1 at a contact force of 5 or more.
                    float num4 = Mathf.Clamp01(hit.force * 0.2f);
                    wheel.SlipIntensity = Mathf.Lerp(wheel.SlipIntensity, num4, Time.deltaTime * 2f);
                    float w5 = Mathf.Abs(hit.sidewaysSlip * 2f);
                    // Sideways slip below 0.15 (0.3 after doubling) counts as no skid.
                    w5 = w5 > 0.3f ? w5 : 0;
                    wheel.SkidAmount = Mathf.Lerp(wheel.SkidAmount, w5, Time.deltaTime * 0.5f);
                    maxSlip = Mathf.Max(w5, maxSlip);
                    if (FindObjectOfType<TireMarksRenderer>())
                        wheel.TireMarkId = FindObjectOfType<TireMarksRenderer>().AddMark(hit.point - wheel.Collider.transform.right * wheel.Collider.center.x + wheel.Collider.transform.forward * 0.5f, hit.normal, wheel.SlipIntensity, wheel.SkidAmount, 0.7f, wheel.TireMarkId);
                }
            }
            else
            {
                if (!wheel.KeepLevel)
                {
                    wheel.SlipIntensity = 0;
                    wheel.SkidAmount = 0;
                    // Setting -1 while airborne makes the next ground contact start a new strip.
                    wheel.TireMarkId = -1;
                }
            }


            if (!wheel.KeepLevel)
            {
                // Airborne wheels tilt 5 degrees, with left and right wheels tilting in opposite
                // directions according to their local x sign.
                float num3 = -5 * Mathf.Sign(wheel.Visual.localPosition.x);
                if (wheel.Collider.isGrounded)
                {
                    num3 = Vector3.Angle(Vector3.up, wheel.Collider.transform.up);
                    Vector3 lhs = Vector3.Cross(Vector3.up, wheel.Collider.transform.up);
                    if (lhs.z > 0)
                    {
                        num3 = -num3;
                    }
                }
                bolt += 150 * Time.deltaTime;
                // The camber is clamped to ±12 degrees and eased in, then applied about the
                // collider's forward axis.
                wheel.RollAngle = Mathf.Lerp(wheel.RollAngle, Mathf.Clamp(num3, -12, 12), Time.deltaTime * 2);
                wheel.Visual.Rotate(wheel.Collider.transform.forward, wheel.RollAngle, Space.World);
                wheel.Visual.position = position;
            }


        }
        wheel.LastHit = hit;
        if (!wheel.Steers)
        {

            float target = CrossInput.GetHorizontalAxis();
            // Cleared every frame so the brake releases once its condition stops holding.
            wheel.Collider.brakeTorque = 0;
            if (target < 0f)
            {
                if (wheel.Collider.rpm > 50)
                {
                    // Rolling forward above 50 rpm with negative input brakes hard: input -1 with
                    // BrakeTorque 300 gives 30000. Below 50 rpm the same input drives in reverse.
                    wheel.Collider.brakeTorque = target * -BrakeTorque * 100;
                    wheel.Collider.motorTorque = 0;
                }
                else
                {
                    wheel.Collider.motorTorque = target * BrakeTorque;
                }

            }
            else
            {


                // Mirrors the case above: positive input brakes a wheel spinning backward faster
                // than 50 rpm; otherwise it drives forward.
                if (wheel.Collider.rpm < -50)
                {
                    wheel.Collider.brakeTorque = target * BrakeTorque * 100;
                    wheel.Collider.motorTorque = 0;
                }
                else
                {
                    wheel.Collider.motorTorque = target * BrakeTorque;
                }
            }
        }
        if (wheel.SteerTransform)
        {
            float dif = wheel.Collider.transform.position.y - position.y;
            Vector3 euler = wheel.SteerTransform.localEulerAngles;
            // Tilt follows suspension travel: 0.1 of compression with TiltFactor 1 gives 3
            // degrees. The z angle mirrors the collider's steer angle.
            euler.x = dif * 30 * wheel.TiltFactor;
            euler.z = wheel.Collider.steerAngle;
            wheel.SteerTransform.localEulerAngles = euler;
        }
    }

    public void OnCollisionEnter(Collision c)
    {
        float impulse = c.impulse.magnitude;
        if (impulse > 2)
        {
            // Shake grows at 0.0005 per unit of impulse and reaches its cap of 0.5 at an impulse
            // of 1000.
            CameraShake.SetShake(Mathf.Min(impulse * 0.0005f, 0.5f));
        }


        if (c.gameObject.GetComponentInParent<Destroyable>())
        {
            if (c.relativeVelocity.magnitude > 8)
            {
                c.gameObject.GetComponentInParent<Destroyable>().Shatter();
                Debug.Log(c.impulse);
                // Pushes the vehicle opposite to the contact impulse at half its size.
                VehicleBody.AddForce(-c.impulse * 0.5f, ForceMode.Impulse);
            }
        }

    }



    [ContextMenu("oto yap")]
    public void AutoAssignWheels()
    {
        WheelCollider[] colliders = GetComponentsInChildren<WheelCollider>();
        // Rebuilds the array with one entry per child WheelCollider. Every other setting is reset
        // to its default.
        Wheels = new Wheel[colliders.Length];
        for (int i = 0; i < Wheels.Length; i++)
        {
            Wheel w = Wheels[i];
            w.Collider = colliders[i];
            // The visual is found by the collider's name through transform.Find, so it must sit at
            // that name relative to this object.
            w.Visual = transform.Find(colliders[i].name);
            Wheels[i] = w;
        }
    }
    [ContextMenu("wheels")]
    public void SnapWheelsToColliders()
    {
        foreach (Wheel w in Wheels)
        {
            // Each struct copy still holds references to the transforms, so moving a collider here
            // works even though w is a copy.
            w.Collider.transform.position = w.Visual.position;
        }
    }
}
