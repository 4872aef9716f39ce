/*
 * Drives a transform from input: dragging with either mouse button or a touch turns it by yaw and
 * pitch kept in x and y, and arrow keys or both buttons held move it along its own axes. Awake
 * seeds those angles from the current rotation so the first drag continues from it.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]

public class MouseOrbitImproved : MonoBehaviour
{

	public Transform OrbitTarget;

	public float ZoomSpeed = 5.0f;

	public float HorizontalSpeed = 120.0f;
	public float VerticalSpeed = 120.0f;

	public float MoveSpeed = 1f;
	public float ZoomDamping = 0.5f;

	public float ZoomLimit = 15f;

	private Rigidbody rigidbody;

	private float x = 0.0f;
	private float y = 0.0f;

	private Vector2 mousePos;


	private int k = 0;

	// Use this for initialization
	void Awake()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		mousePos = Input.mousePosition;

		rigidbody = GetComponent<Rigidbody>();

		// Make the rigid body not change rotation
		if (rigidbody != null)
		{
			rigidbody.freezeRotation = true;
		}
	}


	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (Application.isMobilePlatform == true)
			{
				mousePos = Input.GetTouch(0).position;
			}
			else
			{
				mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}
			// The press frame only records the anchor point and returns, so neither rotation nor
			// movement happens in that frame.
			return;
		}

		if ((Input.GetMouseButton(0) || Input.GetMouseButton(1)))//kairys arba desinys mygtukas pasispaudęs
		{

			Vector2 distancR = mousePos;
			if (Application.isMobilePlatform == true)
			{
				// When the touch count changes, the anchor resets to the current touch so the
				// change isn't counted as a drag.
				if (k != Input.touchCount) { mousePos = Input.GetTouch(0).position; k = Input.touchCount; }
				distancR = Input.GetTouch(0).position - mousePos;
				mousePos = Input.GetTouch(0).position;
			}
			else
			{
				distancR = mousePos - new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}
			// On desktop a 100 px drag to the right gives distancR.x of -100, so x grows by 100 ×
			// 120 × 0.0008 = 9.6 degrees.
			x += -distancR.x * HorizontalSpeed * 0.0008f;
			y -= -distancR.y * VerticalSpeed * 0.0008f;

			Quaternion rotation = Quaternion.Euler(y, x, 0);
			transform.rotation = rotation;
		}


		Vector3 moveDir = Vector3.zero;

		// Each later match replaces the direction rather than adding to it: Left beats Right, Up
		// or both buttons beat either, and Down beats all.
		if (Input.GetKey(KeyCode.RightArrow))
		{
			moveDir = transform.right;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			moveDir = -transform.right;
		}

		if (Input.GetKey(KeyCode.UpArrow) || (Input.GetMouseButton(0) && Input.GetMouseButton(1)))
		{
			moveDir = transform.forward;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			moveDir = -transform.forward;
		}

		// Axis vectors are unit length, so MoveSpeed is in units per second.
		moveDir = moveDir * Time.deltaTime * MoveSpeed;
		transform.position += moveDir;
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp(angle, min, max);
	}
}
