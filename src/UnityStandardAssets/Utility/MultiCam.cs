using UnityEngine;

namespace UnityStandardAssets.Utility
{
    /// <summary>
    /// Camera rig with three modes: a chase view (follow), a drift-past view (velocity) and fixed
    /// mounts (fix). The "cameraswitch" request cycles through them.
    /// </summary>
    public class MultiCam : MonoBehaviour
    {

        [SerializeField] private float m_MoveSpeed = 3;
        [SerializeField] private float m_TurnSpeed = 1; // How fast the rig will turn to keep up with target's rotation.
        [SerializeField] private float m_RollSpeed = 0.2f; // How fast the rig will roll (around Z axis) to match target's roll.
        [SerializeField] private bool m_FollowTilt = true; // Whether the rig will tilt (around X axis) with the target.
        [SerializeField] private float m_SpinTurnLimit = 90; // The threshold beyond which the camera stops following the target's rotation. (used in situations where a car spins out, for example)
        [SerializeField] private float m_TargetVelocityLowerLimit = 4f; // the minimum velocity above which the camera turns towards the object's velocity direction (rather than the object's forward direction)
        [SerializeField] private float m_SmoothTurnTime = 0.2f; // the smoothing for the camera's rotation
        public Vector3 StartOffset = new Vector3(10, 10, 20);
        private float val = -10;

        public Transform m_Target;   // The target to follow
        public Transform FixedPoint;
        private int fixedindex = 0;
        private bool fixedcam = false;
        public bool followunderwater = false;
        private Rigidbody targetRigidbody;

        [SerializeField]
        public bool m_FollowVelocity = false;   // whether the rig will rotate in the direction of the target's velocity.
        private Vector3 m_RollUp = Vector3.up;  // The roll of the camera around the z axis         
        private float m_LastFlatAngle;          // The relative angle of the target and the rig from the previous frame.
        private float m_CurrentTurnAmount;      // How much to turn the camera
        private float m_TurnSpeedVelocityChange; // The change in the turn speed velocity
        private Transform offset;
        private Transform cam;
        private Vector3 defcampos;
        private Quaternion defrot;
        private Vector3 curr = Vector3.zero;
        private Vector3 currp;
        private Vector3 velocity;
        private float currz;
        private float velocurrz;
        private float currx;
        private float velocurrx;
        private float time;

        /// <summary>
        /// Assigning a new target fetches its CameraSettings and Rigidbody again. The current mode
        /// and fixedindex stay as they were.
        /// </summary>
        public Transform Target
        {
            get { return m_Target; }
            set
            {
                m_Target = value;
                tarsettings = m_Target.GetComponent<CameraSettings>();
                targetRigidbody = m_Target.GetComponent<Rigidbody>();
                cam = GetComponentInChildren<Camera>().transform;
            }
        }

        enum camtype
        {
            follow,velocity,fix
        }

        private camtype type = camtype.follow;
        private CameraSettings tarsettings;
        /// <summary>
        /// Does nothing unless the target has CameraSettings. The mode steps follow -&gt; velocity
        /// -&gt; fix, then walks the FixedPoints mounts. With two mounts the order is follow, velocity,
        /// mount 0, mount 1, follow. If FixedPoints is empty, the request after velocity goes straight back
        /// to follow.
        /// </summary>
        private void SwitchCamera(object[] A)
        {
            if (tarsettings)
            {
                if (type != camtype.fix)
                    type = type + 1;
                switch (type)
                {
                    case camtype.fix:
                        if (fixedindex >= tarsettings.FixedPoints.Length)
                        {
                            fixedindex = 0;
                            type = camtype.follow;
                            // The fix and velocity modes write the camera's world pose, so its
                            // local pose is restored before the chase view resumes.
                            cam.localPosition = defcampos;
                            cam.localRotation = defrot;
                        }
                        else
                        {
                            FixedPoint = tarsettings.FixedPoints[fixedindex];
                            fixedindex++;
                        }
                        break;
                    case camtype.velocity:
                        // Starts the drift from a fresh position as soon as the mode is entered.
                        repos();
                        break;
                }
            }
        }
        private void Awake()
        {
            GameGUI.RegisterP("cameraswitch", SwitchCamera);
        }
        private void Start()
        {
            // Requires the rig's first child to have a child. That grandchild takes the speed and
            // turn shifts.
            offset = transform.GetChild(0).GetChild(0);
            // set target
            if (!m_Target)
            {
                m_Target = GameManager.GetPlayer().transform;
                tarsettings = m_Target.GetComponent<CameraSettings>();
            }
            tarsettings = Target.GetComponent<CameraSettings>();
            targetRigidbody = m_Target.GetComponent<Rigidbody>();
            cam = GetComponentInChildren<Camera>().transform;
            defcampos = cam.localPosition;
            defrot = cam.localRotation;
            // Without a WaterLevel, val stays -10 and becomes the lowest height the rig may reach.
            if (FindObjectOfType<WaterLevel>())
            {
                val = FindObjectOfType<WaterLevel>().StartWaterLevel;
            }
            // Unsubscribed in OnDestroy so the static event does not keep calling a destroyed rig.
            GameManager.PlayerChanged += PlayerChanged;
        }

        private void OnDestroy()
        {
            GameManager.PlayerChanged -= PlayerChanged;
        }

        public void PlayerChanged(GameObject g)
        {
            Target = g.transform;
        }

        /// <summary>
        /// StartOffset is a world offset and is not rotated with the car. A target at (0,0,0) puts
        /// the camera at (10,10,20). Only the horizontal velocity at this moment is kept, so the
        /// camera glides on a flat line while the car passes it.
        /// </summary>
        public void repos()
        {
            curr = Target.position + StartOffset;
            velocity = targetRigidbody.velocity;
            velocity.y = 0;
            time = 0;
        }

        private void FixedUpdate()
        {
        }

        private void LateUpdate()
        {
            switch (type)
            {
                case camtype.fix:
                    // Copied every frame, so the camera moves with its mount.
                    cam.position = FixedPoint.position;
                    cam.rotation = FixedPoint.rotation;
                    break;
                case camtype.velocity:
                    time += Time.deltaTime;
                    // Every 3 seconds the drift restarts near the car, which has usually pulled
                    // away by then.
                    if (time > 3)
                    {
                        repos();
                    }
                    curr = curr + (velocity * Time.deltaTime);
                    cam.position = curr;

                    cam.LookAt(m_Target);
                    break;
                case camtype.follow:
                    // we handle this in lateupdate to make sure that the car controller has already updated, and so we around exactly one frame behind, rather
                    // than on some frames at 0 frames behind, and some at 2 frames behind.

                    // we don't do anything at all if there is no target
                    float deltaTime = Time.deltaTime;
                    // Also covers paused frames. A zero deltaTime would divide by zero in the
                    // spin-speed step below.
                    if (!(deltaTime > 0) || m_Target == null) return;
                    float speed = targetRigidbody.velocity.magnitude;
                    // Above 10 units/s the offset eases 1.5 units back over about 1 s. Otherwise
                    // it returns to 0 over about 0.5 s.
                    if (speed > 10)
                    {
                        currz = Mathf.SmoothDamp(currz, -1.5f, ref velocurrz, 1f);
                    }
                    else
                    {
                        currz = Mathf.SmoothDamp(currz, 0f, ref velocurrz, 0.5f);
                    }
                    // A yaw rate beyond ±0.5 rad/s slides the view 2 units sideways, with the sign
                    // following the turn.
                    if (targetRigidbody.angularVelocity.y > 0.5f)
                    {
                        currx = Mathf.SmoothDamp(currx, 2f, ref velocurrx, 1f);
                    }
                    else if (targetRigidbody.angularVelocity.y < -0.5f)
                    {
                        currx = Mathf.SmoothDamp(currx, -2f, ref velocurrx, 1f);
                    }
                    else
                    {
                        currx = Mathf.SmoothDamp(currx, 0f, ref velocurrx, 1f);
                    }
                    offset.localPosition = Vector3.forward * currz + Vector3.right * currx;
                    // initialise some vars, we'll be modifying these in a moment
                    var targetForward = m_Target.forward;
                    // When reversing faster than 5 units/s, the camera faces the direction of
                    // travel instead.
                    if (Vector3.Dot(targetRigidbody.velocity, targetForward) < -5f)
                    {// checking if car is reversing
                        targetForward = -targetForward;
                    }
                    var targetUp = m_Target.up;
                    if (m_FollowVelocity && Application.isPlaying)
                    {
                        // in follow velocity mode, the camera's rotation is aligned towards the object's velocity direction
                        // but only if the object is traveling faster than a given threshold.

                        if (targetRigidbody.velocity.magnitude > m_TargetVelocityLowerLimit)
                        {
                            // velocity is high enough, so we'll use the target's velocty
                            targetForward = targetRigidbody.velocity.normalized;
                            targetUp = Vector3.up;
                        }
                        else
                        {
                            // velocity is too low, so we keep the target object's forward direction
                            targetUp = Vector3.up;
                        }
                        m_CurrentTurnAmount = Mathf.SmoothDamp(m_CurrentTurnAmount, 1, ref m_TurnSpeedVelocityChange, m_SmoothTurnTime);
                    }
                    else
                    {
                        // we're in 'follow rotation' mode, so we do the spin-limiting behaviour
                        var currentFlatAngle = Mathf.Atan2(targetForward.x, targetForward.z) * Mathf.Rad2Deg;
                        // With a limit of 90, a spin of 67.5°/s or less gives a turn amount of 1.
                        // A spin of 90°/s or more gives 0, and 78.75°/s gives 0.5.
                        if (m_SpinTurnLimit > 0)
                        {
                            // the target's spin speed in degrees per second
                            float targetSpinSpeed = Mathf.Abs(Mathf.DeltaAngle(m_LastFlatAngle, currentFlatAngle)) / deltaTime;
                            // the camera stops turning as the spin speed approaches the limit
                            float desiredTurnAmount = Mathf.InverseLerp(m_SpinTurnLimit, m_SpinTurnLimit * 0.75f, targetSpinSpeed);
                            // ease in quickly when slowing the turn, slowly when resuming it
                            float turnReactSpeed = (m_CurrentTurnAmount > desiredTurnAmount ? .1f : 1f);

                            if (Application.isPlaying)
                            {
                                m_CurrentTurnAmount = Mathf.SmoothDamp(m_CurrentTurnAmount, desiredTurnAmount, ref m_TurnSpeedVelocityChange, turnReactSpeed);
                            }
                            else
                            {
                                // for editor mode, smoothdamp won't work because it uses deltaTime internally
                                m_CurrentTurnAmount = desiredTurnAmount;
                            }
                        }
                        else
                        {
                            m_CurrentTurnAmount = 1;
                        }
                        // Only updated in rotation mode, so the first frame after leaving velocity
                        // mode measures from an older angle.
                        m_LastFlatAngle = currentFlatAngle;
                    }
                    // camera position moves to the target position:
                    transform.position = m_Target.position;

                    // calculate tilt of forward direction:
                    if (!m_FollowTilt)
                    {
                        targetForward.y = 0;
                        // A forward vector pointing straight up or down flattens to zero, which
                        // LookRotation cannot use.
                        if (targetForward.sqrMagnitude < float.Epsilon)
                        {
                            targetForward = transform.forward;
                        }
                    }

                    // Uses last frame's roll; the roll is updated afterwards.
                    var rollRotation = Quaternion.LookRotation(targetForward, m_RollUp);
                    // and roll direction:
                    m_RollUp = m_RollSpeed > 0 ? Vector3.Slerp(m_RollUp, targetUp, m_RollSpeed * deltaTime) : Vector3.up;

                    // we can't use localrotation, because that won't work for a child object. If our parent moves, then our position will be
                    // incorrect. instead we can set our world rotation directly, because the camera's rotation will not affect our position,
                    // so we're safe to do so.

                    transform.rotation = Quaternion.Lerp(transform.rotation, rollRotation, m_TurnSpeed * m_CurrentTurnAmount * deltaTime);
                    // Keeps the rig at or above the water height read once in Start.
                    if (!followunderwater)
                    {
                        curr = transform.position;
                        if (curr.y < val)
                        {
                            curr.y = val;
                        }
                        transform.position = curr;
                    }
                    break;
            }
        }
    }
}
