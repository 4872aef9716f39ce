using UnityEngine;
using App.Strings;

public class HeliCar : SimpleLand
{
    /// <summary>
    /// 마력 계산 변수
    /// </summary>
    public float MaxBankAngle = 45;
    /// <summary>
    /// 엔진사운드
    /// </summary>
    public AudioSource BackupSound;
    /// <summary>
    /// 로터 사운드
    /// </summary>
    public AudioSource EngineSound;
    /// <summary>
    /// 로터 작동여부
    /// </summary>
    [HideInInspector]
    public bool IsRunning;

    /// <summary>
    /// 로터 몸통축
    /// </summary>
    public Transform TiltPivot;

    /// <summary>
    /// 로터 몸통
    /// </summary>
    public Transform YawPivot;

    /// <summary>
    /// 로터 도리깨 축
    /// </summary>
    public Transform RotorPivot;

    /// <summary>
    /// 로터RPM
    /// </summary>
    float rotorRpm;
    /// <summary>
    /// 로터 도리깨 각도
    /// </summary>
    float rotorPropAngle;
    /// <summary>
    /// 도리깨 RPM 가속변수
    /// </summary>
    float rotorPropAcceleration;

    /// <summary>
    /// 로터 활성화 여부
    /// </summary>
    bool rotorEnabled;
    bool rotorWasEnabled;
    bool rotorAvailable = true;

    /// <summary>
    /// 로터 기울이기
    /// </summary>
    float tilt;
    float tiltVelocity;

    /// <summary>
    /// 로터 회전력
    /// </summary>
    Vector3 localAngularVelocity;
    Vector3 localVelocityDirection;

    /// <summary>
    /// 로터 기울임
    /// </summary>
    float throttle;
    float rotorSpeed;

    /// <summary>
    /// 로터RPM 가속변수
    /// </summary>
    float rotorSpeedVelocity;

    public override void Awake()
    {
        base.Awake();

        //커스텀 색상
        if (GameData.GetCarSpec(StringTable.lism(), string.Empty) != string.Empty)
        {
            CarPaint[] cps = GetComponentsInChildren<CarPaint>();
            foreach (CarPaint cp in cps)
            {
                cp.ApplyPaintColor(Utility.ParseColor(default(Color), GameData.GetCarSpec(StringTable.lism(), StringTable.liso())));
            }
        }
    }

    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 로터 작동
    /// </summary>
    /// <param name="active"></param>
    public void SetRotorRunning(bool active)
    {
        IsRunning = active;
        if (IsRunning)
        {
            if (EngineSound) EngineSound.Play();
        }
        else
        {
            if (EngineSound && EngineSound.isPlaying) EngineSound.Stop();
        }

        // Clears the SmoothDamp velocity along with the speed so the spin-up starts from rest
        // rather than carrying over old momentum.
        if (!active)
        {
            rotorSpeed = 0f;
            rotorSpeedVelocity = 0;
        }
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();

        throttle = CrossInput.GetAxis(StringTable.liss());

        // Eases rotor speed toward throttle × 2000 with a one-second smooth time, so full throttle
        // approaches 2000 gradually and zero throttle spins the rotor down. This runs even while
        // stopped, so speed can build again after SetRotorRunning(false) zeroes it.
        rotorSpeed = Mathf.SmoothDamp(rotorSpeed, throttle * 2000f, ref rotorSpeedVelocity, 1f);
              
           
        if (IsRunning)//수직상승
        {
            //기울이기
            tilt = Mathf.Clamp(transform.forward.y - localAngularVelocity.x * 0.8f + localVelocityDirection.z * 0.1f, -1, 1);
            YawPivot.Rotate(0.0f, tilt * 10f * Time.deltaTime, 0.0f, Space.World);
            TiltPivot.localEulerAngles = Vector3.right * tilt * 15f;
            //회전
            RotorPivot.Rotate(0f, rotorSpeed * Time.deltaTime, 0f);

            //SOUND
            if (EngineSound) EngineSound.pitch = 0.8f + rotorSpeed * 0.0003f;
        }
    }

    public override void FixedUpdate()
    {        
        if (IsRunning)
        {
            float liftFactor = 30f;//값이 높으면 상승속도, 추진계수 저하(부양력 감소), (단 방향전환체감은 올라감)
            float uprightStrength = 75f; //높이유지력            

            //springy mechanics to keep helo upright
            Vector3 predictedUp = Quaternion.AngleAxis( 
                    (VehicleBody.angularVelocity.magnitude * Mathf.Rad2Deg) * liftFactor / uprightStrength, VehicleBody.angularVelocity) 
                * transform.up;//파생력 TORQUE 추구?
            // The cross product of the predicted up and world up points along the axis that
            // rotates the body back to upright, and its length grows with the lean.
            Vector3 torqueVector = Vector3.Cross(predictedUp, Vector3.up); //토크벡터

            //if upside down, undo the torque vector fix so helo barell rolls to get upright
            float enginePower = 0.5f; //엔진파워
            // When upside down, the correction torque is inverted so the body rolls over instead
            // of settling inverted. Lift is also negated, so TiltPivot.up, which now points
            // downward, still pushes the body upward.
            if (transform.up.y < 0)
            {
                torqueVector *= -1f;
                enginePower = -0.5f;
            }

            //boost the movement involved with keeping the helo upright
            VehicleBody.AddTorque(torqueVector * uprightStrength * uprightStrength * 2f); //초당 추구력 강화

            //3방향 추진 체크
            VehicleBody.AddTorque(transform.up * CrossInput.GetVerticalAxis() * Time.deltaTime * VehicleBody.mass * 60f //회전력
                + transform.right * CrossInput.GetAxis(StringTable.lisl()) * VehicleBody.mass * 10f);  //위(이동력 75%)

            //변수 갱신
            localAngularVelocity = transform.InverseTransformVector(VehicleBody.angularVelocity);
            // Normalizing a zero velocity gives a zero vector, so the tilt term is zero while the
            // body is at rest.
            localVelocityDirection = transform.InverseTransformVector(VehicleBody.velocity).normalized;

            //변수세팅
            Vector3 angularVelocity;
            angularVelocity = VehicleBody.angularVelocity;

            localAngularVelocity = transform.InverseTransformVector(angularVelocity);
            // This uses the rotor speed eased in Update, scaled by mass so lift does not depend on
            // how heavy the body is.
            VehicleBody.AddForce( TiltPivot.up * VehicleBody.mass * rotorSpeed * enginePower * Time.deltaTime); //추진

        }
    }

    public override void UpdateWheel(ref SimpleLand.Wheel wheel)
    {
        Vector3 p = wheel.Collider.transform.position;
        Quaternion quat;
        wheel.Collider.GetWorldPose(out p, out quat);

        wheel.Visual.rotation = quat;
        wheel.Visual.position = p;

        throttle = CrossInput.GetAxis(StringTable.liss());
        wheel.Collider.brakeTorque = 0f;
        // Zero and negative throttle both brake hard at 50 × BrakeTorque. Positive throttle drives
        // the wheel using BrakeTorque as the motor scale.
        if (throttle > 0f)
        {
            wheel.Collider.motorTorque = throttle * BrakeTorque;
        }
        else
        {
            //brake
            wheel.Collider.brakeTorque = BrakeTorque * 50f;
            wheel.Collider.motorTorque = 0f;
        }
    }
}
