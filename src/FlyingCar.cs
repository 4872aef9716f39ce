/*
 * A SimpleLand vehicle whose wheels double as tilting thrusters. GUI callbacks registered on wake
 * switch the engine and the throttle sign. Update eases the wheel tilt toward its target and fades
 * the start-up sound. UpdateWheel poses and tilts each wheel to level the body and sets its
 * torque. FixedUpdate then pushes the body along each tilted wheel, using engineForce and
 * SmoothedSpeed from UpdateWheel.
 */
using UnityEngine;

public class FlyingCar : SimpleLand {
    public AudioSource EngineAudio2;
    public AudioSource IdleAudio;
    public bool UseCarSpec;
    public float MaxSteerAngle= 45;
    float rotorforce;
    float desrotorforce = 0;
    float rotorvel;
    bool engineOn;
    Vector3 locacvel;
    Vector3 cdir;
    private float engineForce;
    int backforce = 1;
    bool jump;

    public override void Awake()
    {
        base.Awake();
       RegisterCallbacks();
        // Recolours child CarPaint parts from the saved car spec. The accent colour only goes to
        // parts that propagate paint.
        if (UseCarSpec && GameData.GetCarSpec("FlyingCar,Color", "") != "")
        {
            foreach (CarPaint cp in GetComponentsInChildren<CarPaint>())
            {

                if (!GameData.GetCarSpec("FlyingCar,Color", "default").Equals("default"))
                {
                    cp.ApplyPaintColor(new object[] { Utility.ParseColor(new Color(), GameData.GetCarSpec("FlyingCar,Color")) });
                }
                if (cp.propagatePaint)
                {
                    if (!GameData.GetCarSpec("FlyingCar,Color2", "default").Equals("default"))
                    {
                        cp.ApplyAccentColor(new object[] { Utility.ParseColor(new Color(), GameData.GetCarSpec("FlyingCar,Color2")) });
                    }
                }

            }
        }
    }

   
    void flymode(object[] pass)
    {
        bool f = (bool)pass[0];
        // True flips the throttle sign, so the W/S axis drives engineForce in reverse.
        backforce = f ? -1 : 1;
    }
    void startonoff(object[] pass)
    {
        bool f = (bool)pass[0];
        if (f)
        {
            // This is the target for rotorforce, which Update eases toward. With the default of
            // 45, the wheels tilt 45 degrees once started and return to 0 when stopped.
            desrotorforce = MaxSteerAngle;
        }
        else
        {
            desrotorforce = 0;
        }
        engineOn = f;
        // jump keeps tilting and thrust active through the change, even when switching off, until
        // Update sees the easing settle.
        jump = true;
        if (EngineAudio2)
        {
            EngineAudio2.Play();
            // The start-up sound begins silent, and Update raises its volume with the easing rate.
            EngineAudio2.volume = 0;
        }
        if (engineOn && IdleAudio)
        {
            IdleAudio.Play();
        }
    }
    public void RegisterCallbacks()
    {
        GameGUI.RegisterPAdd("FlyingCar,StartOnOff", startonoff);
        // Calling it with false makes the car begin switched off.
        startonoff(new object[] { false });
        GameGUI.RegisterPAdd("FlyingCar.up/down", flymode);
    }
    void OnLevelWasLoaded(int level)
    {
        RegisterCallbacks();
    }

    public override void Start()
    {
        base.Start();
    }
    public override void Update()
    {
        base.Update();
        if (IdleAudio && IdleAudio.isPlaying)
            IdleAudio.pitch = 1 + engineForce;
        if (jump)
        {
            // SmoothDamp uses a one-second smooth time. rotorvel holds the current rate, so a rate
            // of 5 gives a volume of 0.5.
            rotorforce = Mathf.SmoothDamp(rotorforce, desrotorforce, ref rotorvel, 1);
            float v = Mathf.Abs(rotorvel);
            if (EngineAudio2)
                EngineAudio2.volume = v * 0.1f;
            // The change is treated as done once the rate falls below 0.1. After a switch-off, the
            // idle sound stops as well.
            if (v < 0.1f)
            {
                jump = false;
                if (EngineAudio2)
                    EngineAudio2.Stop();
                Debug.Log("AAAAAA");
                if (!engineOn && IdleAudio)
                {
                    IdleAudio.Stop();
                }
            }
        }
    }
    public override void FixedUpdate()
    {
        if (engineOn || jump)
        {
            locacvel = transform.InverseTransformVector(VehicleBody.angularVelocity);



            // The z part of this local direction feeds the pitch correction in UpdateWheel.
            cdir = transform.InverseTransformVector(VehicleBody.velocity).normalized;
            VehicleBody.AddForce(transform.forward * CrossInput.GetAxis("Vertical(W/S)") * 15);
            foreach (var wheel in Wheels)
            {
                Vector3 pos = VehicleBody.angularVelocity;
                locacvel = transform.InverseTransformVector(pos);
                // The push runs along the wheel's tilted right axis, with its sign set by which
                // side the wheel is on. It is scaled by mass, throttle and SmoothedSpeed.
                VehicleBody.AddForceAtPosition(wheel.Visual.right * Mathf.Sign(wheel.Visual.localPosition.x) * VehicleBody.mass * 6 * engineForce * wheel.SmoothedSpeed, wheel.Visual.position);
            }

        }
    }
    public override void UpdateWheel(ref Wheel w)
    {
        if (engineOn || jump)
        {
            Vector3 wPos = w.Collider.transform.position;
            Quaternion wQua;
            w.Collider.GetWorldPose(out wPos, out wQua);
            w.Visual.rotation = wQua;
            w.Visual.position = wPos;
            // Mathf.Sign returns 1 for zero, so a wheel on a centre line counts as right or front.
            int xinv = (int)Mathf.Sign(w.Visual.localPosition.x); // left right
            int zinv = (int)Mathf.Sign(w.Visual.localPosition.z); //frontback

            float rot = xinv * rotorforce;

            float inclinefix = (transform.forward.y - (locacvel.x * 0.8f) + (cdir.z * 0.1f));

            // For a right rear wheel (xinv 1, zinv -1) with inclinefix 0.1 and no throttle, this
            // adds 0.1 * 1 * 10 = 1 degree. Front wheels get the opposite sign.
            rot += (inclinefix + CrossInput.GetAxis("Vertical(W/S)") * 1.5f) * -zinv * xinv * 10;
            rot += (transform.right.y + locacvel.z * 0.1f) * -10;
            w.SmoothedSpeed = 1;
            // When the roll plus the roll rate passes 0.3 toward this wheel's side, this wheel's
            // thrust is halved.
            if (Mathf.Abs(transform.right.y + locacvel.z) > 0.3f)
            {
                if (Mathf.Sign(transform.right.y + locacvel.z) == xinv)
                {
                    w.SmoothedSpeed = 0.5f;
                }
            }
            // This overwrites the rotation from GetWorldPose with only the tilt about local z.
            // Steering and rolling are added on top.
            w.Visual.localEulerAngles = Vector3.forward * rot;
            if (w.Steers)
            {
                w.Visual.Rotate(0, CrossInput.GetVerticalAxis() * 20, 0);
            }
            // rpm times 6 gives degrees per second.
            w.RollAngle += w.Collider.rpm * Time.deltaTime * 6;
            w.Visual.Rotate(w.RollAngle, 0, 0);
        }
        else
        {
            Vector3 wPos = w.Collider.transform.position;
            Quaternion wQua;
            w.Collider.GetWorldPose(out wPos, out wQua);
            w.Visual.rotation = wQua;
            w.Visual.position = wPos;
        }
        // Each wheel writes the same value here, and Update and FixedUpdate read the latest one.
        engineForce = CrossInput.GetAxis("Vertical(W/S)") * backforce;
        w.Collider.brakeTorque = 0;
        if (engineForce != 0)
        {
            w.Collider.motorTorque = engineForce * BrakeTorque;
        }
        else
        {
            // With no throttle, the wheel brakes at fifty times BrakeTorque. Under throttle,
            // BrakeTorque also scales the motor torque.
            w.Collider.brakeTorque = BrakeTorque * 50;
            w.Collider.motorTorque = 0;
        }
    }

}
