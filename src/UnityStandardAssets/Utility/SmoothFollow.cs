using UnityEngine;

namespace UnityStandardAssets.Utility
{
	/// <summary>
	/// Camera rig that tracks a target in LateUpdate, so it runs after the target has moved this
	/// frame. Position is copied directly and only rotation is smoothed.
	/// </summary>
	public class SmoothFollow : MonoBehaviour
	{
		[SerializeField] private float m_MoveSpeed = 3f;
		[SerializeField] private float m_TurnSpeed = 1f;
		[SerializeField] private float m_RollSpeed = 0.2f;
		[SerializeField] private bool m_FollowVelocity = false;                 // Whether the rig will rotate in the direction of movement.
		[SerializeField] private bool m_FollowTilt = true;                      // Whether the rig will tilt (around X and Y) with the target.
		[SerializeField] private float m_SpinTurnLimit = 90;                    // The threshold beyond which the camera stops following the target's rotation. (used in situations where a car spins out, for example)                                                   
		[SerializeField] private float m_TargetVelocityLowerLimit = 4f;         // the minimum velocity above which the camera turns towards the object's velocity. Below this we use the object's forward vector.
		[SerializeField] private float m_SmoothTurnTime = 0.2f;                 // the smoothing for the camera's rotation
		private float m_LastFlatAngle;                                          // The relative angle of the target and the rig from the previous frame.
		private float m_CurrentTurnAmount;                                      // How much to turn the camera
		private float m_TurnSpeedVelocityChange;                                // The change in the turn speed velocity
		public Transform m_Target;    // The target object to follow
		private Rigidbody targetRigidbody;
		private Vector3 m_RollUp = Vector3.up;
		private Vector3 curr = Vector3.zero;


		private void Start()
		{
			// The rigidbody is only read in follow-velocity mode. If the target has none, its
			// parents are searched.
			targetRigidbody = m_Target != null ? m_Target.GetComponent<Rigidbody>() : null;
			if (!targetRigidbody && m_Target != null)
			{
				targetRigidbody = m_Target.GetComponentInParent<Rigidbody>();
			}
			// When no WaterLevel exists, the floor height stays at its default of -10.
			if (FindObjectOfType<WaterLevel>())
			{
				val = FindObjectOfType<WaterLevel>().StartWaterLevel;
			}
		}

		/// <summary>
		/// Lowest height the rig may reach. LateUpdate raises y to this value.
		/// </summary>
		private float val = -10;

		private void LateUpdate()
		{
			// Early out if we don't have a target
			float deltaTime = Time.deltaTime;
			// Also guards the division by deltaTime in the spin speed below.
			if (deltaTime <= 0 || m_Target == null)
				return;

			Vector3 targetForward = m_Target.forward;
			Vector3 targetUp = m_Target.up;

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
					targetUp = Vector3.up;
				}
				// In this mode the turn amount always eases toward 1.
				m_CurrentTurnAmount = Mathf.SmoothDamp(m_CurrentTurnAmount, 1, ref m_TurnSpeedVelocityChange, m_SmoothTurnTime);
			}
			else
			{
				// we're in 'follow rotation' mode, where the camera rig's rotation follows the object's rotation.
				// This section allows the camera to stop following the target's rotation when the target is spinning too fast.
				// eg when a car has been knocked into a spin. The camera will resume following the rotation
				// of the target when the target's angular velocity slows below the threshold.
				float currentFlatAngle = Mathf.Atan2(targetForward.x, targetForward.z) * Mathf.Rad2Deg;
				if (m_SpinTurnLimit > 0)
				{
					// Spin speed in degrees per second. DeltaAngle wraps, so 350 to 10 counts as
					// 20, and 20 degrees in 0.02 s gives 1000.
					float targetSpinSpeed = Mathf.Abs(Mathf.DeltaAngle(m_LastFlatAngle, currentFlatAngle)) / deltaTime;
					// Gives 1 at or below 0.75 of the limit and 0 at or above the limit. With 90:
					// 67.5 gives 1, 78.75 gives 0.5.
					float desiredTurnAmount = Mathf.InverseLerp(m_SpinTurnLimit, m_SpinTurnLimit*0.75f, targetSpinSpeed);
					// A falling turn amount uses 0.1 s smoothing and a rising one uses 1 s, so the
					// camera lets go fast and picks up slowly.
					float rwoAmount = m_CurrentTurnAmount > desiredTurnAmount ? .1f : 1;
					if (Application.isPlaying)
					{
						m_CurrentTurnAmount = Mathf.SmoothDamp(m_CurrentTurnAmount, desiredTurnAmount,
					                                   ref m_TurnSpeedVelocityChange, rwoAmount);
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
				m_LastFlatAngle = currentFlatAngle;
			}



			transform.position = m_Target.position;

			if (!m_FollowTilt)
			{
				targetForward.y = 0;
				// Flattening a straight-up or straight-down forward leaves a zero vector, which
				// LookRotation cannot use, so the current forward is kept.
				if (targetForward.sqrMagnitude < float.Epsilon)
				{
					targetForward = transform.forward;
				}
			}
			// Uses the previous frame's roll up, because m_RollUp is updated after this.
			var rollRotation = Quaternion.LookRotation(targetForward, m_RollUp);
			// camera's roll follows the object's roll (this is smoothed).
			if (m_RollSpeed > 0)
			{
				// The fraction is per frame: 0.2 at 60 fps is about 0.0033.
				m_RollUp = Vector3.Slerp(m_RollUp, targetUp, m_RollSpeed*deltaTime);
			}
			else
			{
				m_RollUp = Vector3.up;
			}

			// A turn amount of 0 freezes rotation while the target spins.
			transform.rotation = Quaternion.Lerp(transform.rotation, rollRotation, m_TurnSpeed*m_CurrentTurnAmount*deltaTime);

			curr = transform.position;
			// This runs last, so no earlier step can leave the rig below the floor.
			if(curr.y < val)
			{
				curr.y = val;
			}
			transform.position = curr;
		}
	}
}
