/*
 * Drives the main camera as a chase view: Update smooths the target's horizontal velocity, and
 * LateUpdate, which runs after every Update, places the camera behind the target along that
 * velocity.
 */
using UnityEngine;
using App.Strings;

public class carCamera : MonoBehaviour
{
	private RaycastHit hit = default(RaycastHit);
	private Vector3 previousVelocity = Vector3.zero;
	private Vector3 currentVelocity = Vector3.zero;
	public float HeightOffset = 1f;
	public float TargetSpeedLimit = 3f;
	public float SmoothingRate = 3f;
	public float ClearanceRadius = 4f;
	public CarController CarTarget;
	public LayerMask CollisionMask = -1;
	public Transform FollowTransform;
	private LayerMask raycastMask = -1;

	private void Start()
	{
		// Inverting the mask makes the raycast hit every layer except those chosen in
		// CollisionMask.
		raycastMask = ~CollisionMask;
	}

	private void Update()
	{
		if (CarTarget.IsControlEnabled)
		{
			Vector3 vector = FollowTransform.root.GetComponent<Rigidbody>().velocity;
			if (FollowTransform.root.GetComponent<Rigidbody>().velocity.magnitude < 0.01)
			{
				// A zero rate makes the lerp return previousVelocity, so a nearly stopped car
				// keeps its last heading.
				SmoothingRate = 0f;
			}
			else
			{
				SmoothingRate = 3f;
			}
			currentVelocity = Vector3.Lerp(previousVelocity, vector, SmoothingRate * Time.deltaTime);
			currentVelocity.y = 0f;
			previousVelocity = currentVelocity;
		}
	}

	private void LateUpdate()
	{
		if (CarTarget.IsControlEnabled && Camera.main != null)
		{
			// Speed is divided by 60 and clamped to 0..1; at 30 this gives 0.5, so a field of view
			// of 52.5 and a distance of 7.
			float num = Mathf.Clamp01(FollowTransform.root.GetComponent<Rigidbody>().velocity.magnitude / 60f);
			if (num < 0.01f)
			{
				num = 0.01f;
			}
			Camera.main.fieldOfView = Mathf.Lerp(40f, 65f, num);
			float num2 = Mathf.Lerp(7.5f, 6.5f, num);
			currentVelocity = currentVelocity.normalized;
			Vector3 vector = FollowTransform.position + Vector3.up * HeightOffset;
			Vector3 vector2 = vector - currentVelocity * num2;
			vector2.y = vector.y;
			Vector3 vector3 = vector2 - vector;
			// An obstacle between the target and the camera pulls the camera in to the hit point.
			if (Physics.Raycast(vector, vector3, out hit, num2, raycastMask))
			{
				vector2 = hit.point;
			}
			Camera.main.transform.position = vector2;
			Camera.main.transform.LookAt(vector);
		}
		else if (Camera.main == null)
		{
			Debug.Log(StringTable.liwj());
		}
	}
}
