/*
 * Places a camera rig on a target each frame and eases its rotation toward the target's heading,
 * while a child pivot slides back at speed and sideways in turns. Start resolves the target,
 * falling back to the player, caches its Rigidbody and the child camera, and subscribes to player
 * changes. LateUpdate either snaps the camera to attachedSource or blends rotation by speedFactor,
 * which control mode or a yaw-rate damping sets.
 */
using UnityEngine;

public class VelocityFollow : MonoBehaviour {
	[SerializeField]
	bool controlMode;
	[SerializeField]
	float positionLag = 3f;
	[SerializeField]
	float rotationSpeed = 1.0f;
	[SerializeField]
	float upVectorSpeed = 0.2f;
	[SerializeField]
	bool followPitch = true;
	[SerializeField]
	float rotationThreshold = 90f;
	[SerializeField]
	float controlModeMinSpeed = 4f;
	[SerializeField]
	float controlModeSmoothTime = 0.2f;
	float lastYaw;
	/// <summary>
	/// Scales the rotation blend; it stays within 0..1 because its targets are 1 or an InverseLerp
	/// result.
	/// </summary>
	float speedFactor;
	float speedFactorVelocity;
	public Transform FollowTarget;
	public Transform attachedSource;
	int counter;
	bool isAttached;
	UnityEngine.Vector3 upVector = Vector3.up;
	Rigidbody targetBody;
	Transform pivot;
	UnityEngine.Transform cameraTransform;
	UnityEngine.Vector3 cameraLocalPosition;
	UnityEngine.Quaternion cameraLocalRotation;
	UnityEngine.Vector3 lastPosition;
	UnityEngine.Vector3 smoothPosition;
	float backOffset;
	float backOffsetVelocity = 0;
	float sideOffset;
	float sideOffsetVelocity = 0;
	UnityEngine.Vector3 positionVelocity = Vector3.zero;
	#region Properties



	public UnityEngine.Transform GetTarget() {
		return FollowTarget;
	}

	public void SetTarget(UnityEngine.Transform a) {
		FollowTarget = a;
		// LateUpdate reads targetBody without a null check, so a new target needs a Rigidbody on
		// itself or a parent.
		targetBody = FollowTarget.GetComponentInParent<Rigidbody>();
	}
	#endregion

	void Awake() {
	}


	void Start() {
		// The pivot must be the first child, and a Camera must exist somewhere below this object.
		pivot = transform.GetChild(0);

		if (!FollowTarget) {
			FollowTarget = GameManager.GetPlayer().transform;
		}

		targetBody = FollowTarget.GetComponentInParent<Rigidbody>();
		cameraTransform = GetComponentInChildren<Camera>().transform;
		cameraLocalPosition = cameraTransform.localPosition;
		cameraLocalRotation = cameraTransform.localRotation;
		GameManager.PlayerChanged += HandlePlayerChanged;
	}

	void OnDestroy() {
		// Unsubscribing keeps the static event from calling into a destroyed component.
		GameManager.PlayerChanged -= HandlePlayerChanged;
	}

	public void HandlePlayerChanged(GameObject a) {
		Debug.Log(App.Strings.StringTable.GetText274());

		SetTarget(a.transform);
	}

	#region Methods

	// LateUpdate is called once per frame after Update (Also, the camera rotation usually belongs at LateUpdate)
	void LateUpdate() {
		if (isAttached) {
			// Attached mode skips all rig movement and drives the camera directly.
			cameraTransform.position = attachedSource.position;
			cameraTransform.rotation = attachedSource.rotation;
			return;
		}

		float deltaTime = Time.deltaTime;

		// Do nothing if we have no time, or no target
		if (deltaTime <= 0f || FollowTarget == null) {
			return;
		}

		float speed = targetBody.velocity.magnitude;

		//BACK UP camera thing

		if (speed > 10) {
			// Above 10 units/s the pivot eases back to -1.5 over about a second, and it returns to
			// 0 in half that time.
			backOffset = Mathf.SmoothDamp(backOffset, -1.5f, ref backOffsetVelocity, 1);
		}
		else {
			backOffset = Mathf.SmoothDamp(backOffset, 0, ref backOffsetVelocity, 0.5f);
		}

		// Spin beyond ±0.5 rad/s about y shifts the pivot 2 units to that side; the band in
		// between recentres it.
		if (targetBody.angularVelocity.y > 0.5f) {
			sideOffset = Mathf.SmoothDamp(sideOffset, 2, ref sideOffsetVelocity, 1);
		}
		else if (targetBody.angularVelocity.y < -0.5f) {
			sideOffset = Mathf.SmoothDamp(sideOffset, -2, ref sideOffsetVelocity, 1);

		}
		else {
			sideOffset = Mathf.SmoothDamp(sideOffset, 0, ref sideOffsetVelocity, 1);
		}

		pivot.localPosition = UnityEngine.Vector3.forward * backOffset + UnityEngine.Vector3.right * sideOffset;

		//End backup

		UnityEngine.Vector3 forward = FollowTarget.forward;
		// When the target moves backward faster than 5 units/s, the heading is flipped so the
		// camera faces the direction of travel.
		if (UnityEngine.Vector3.Dot(targetBody.velocity, forward) < -5f) {
			forward = -forward;
		}

		UnityEngine.Vector3 up = FollowTarget.up;

		if (controlMode && Application.isPlaying) {
			// CTRL Mode
			if (targetBody.velocity.magnitude > controlModeMinSpeed) {
				forward = targetBody.velocity.normalized;
				up = Vector3.up;
			}
			else {
				up = Vector3.up;
			}

			speedFactor = Mathf.SmoothDamp(speedFactor, 1, ref speedFactorVelocity, controlModeSmoothTime);
		}
		else {
			float yaw = Mathf.Atan2(forward.x, forward.z) * Mathf.Rad2Deg;

			if (rotationThreshold > 0) {
				// Calculate the car's angular velocity
				float angularSpeed = Mathf.Abs(Mathf.DeltaAngle(lastYaw, yaw)) / deltaTime;

				// Calculate a dampening factor
				float dampening = Mathf.InverseLerp(rotationThreshold, rotationThreshold * 0.75f, angularSpeed);

				// The factor falls quickly (0.1 s) during sharp turns and recovers slowly (1 s).
				float smoothTime = (speedFactor > dampening) ? 0.1f : 1f;

				if (Application.isPlaying) {
					speedFactor = Mathf.SmoothDamp(speedFactor, dampening, ref speedFactorVelocity, smoothTime);
				}
				else {
					speedFactor = dampening;
				}
			}
			else {
				speedFactor = 1f;
			}

			lastYaw = yaw;
		}

		// Follow Position
		transform.position = FollowTarget.position;

		// Follow rotation
		if (!followPitch) {
			forward.y = 0.0f;

			// If the target points straight up or down, flattening leaves a zero vector, so the
			// current forward is kept.
			if (forward.sqrMagnitude < float.Epsilon) {
				forward = transform.forward;
			}
		}

		// This uses last frame's upVector, so the up direction lags one frame behind the slerp
		// below.
		UnityEngine.Quaternion targetRotation = Quaternion.LookRotation(forward, upVector);

		upVector = upVectorSpeed > 0 ? Vector3.Slerp(upVector, up, upVectorSpeed * deltaTime) : Vector3.up;

		// With speedFactor at 0 the rig stops turning; at 1 and rotationSpeed 1 it closes
		// deltaTime of the gap each frame.
		transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, rotationSpeed * speedFactor * deltaTime);
	}
	#endregion
}
