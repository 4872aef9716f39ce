/*
 * Drives a rigidbody hovercraft: each physics step it pushes at ThrustPoint from two input axes
 * and adds a torque that leans the craft upright, while each frame the engine pitch follows the
 * forward speed stored by the physics step.
 */
using UnityEngine;

public class Hovercraft2 : MonoBehaviour {
    public Transform ThrustPoint;
    Rigidbody m_Rigidbody;
    public AudioSource EngineSound;
    float fwdSpeed;
    public float ThrustForce = 150f;
    public float SpinDamping = 0.3f;
    public float TurnGain = 2;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (EngineSound)
        {
            // Pitch saws upward and resets in steps that widen with speed, e.g. fwdSpeed 30 gives
            // 1.5, i 2, Repeat 0.5, result 1.25.
            float pitch = Mathf.Abs(fwdSpeed/20);
            int i = (int)pitch + 1;
            pitch = Mathf.Repeat(pitch, i*0.5f) / i + 1;
            EngineSound.pitch = pitch;
        }
    }

    void FixedUpdate()
    {
        fwdSpeed = Vector3.Dot(m_Rigidbody.velocity, transform.forward);

        //thumbstick control
        Vector3 dir = ThrustPoint.forward * (CrossInput.GetAxis("Replay_Mouse_Y")) - (CrossInput.GetAxis("Replay_Mouse_X") * ThrustPoint.right * 0.1f) ;
        m_Rigidbody.AddForceAtPosition(dir * ThrustForce, ThrustPoint.position, ForceMode.Acceleration);

        //sideways rotation
        var angVelDir = Quaternion.AngleAxis((m_Rigidbody.angularVelocity.magnitude * 57.29578f) * SpinDamping / TurnGain, m_Rigidbody.angularVelocity) * transform.up;
        var reqUp = Vector3.Cross(angVelDir, Vector3.up);
        m_Rigidbody.AddTorque(reqUp * TurnGain * TurnGain);        

    }
}
