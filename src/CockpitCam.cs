/*
 * Gives a mouse-steered, zoomable view from a point on the aircraft: this object's own camera is
 * posed, and its pose and lens settings are copied onto the main camera each frame while this view
 * is active.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cameras/Cockpit Cam")]
[RequireComponent(typeof(Camera))]
public class CockpitCam : AircraftCamera
{
	public string ZoomAxisName = string.Empty;

	public float HorizontalSensitivity = 10.0F;

	public float VerticalSensitivity = -10.0F;

	public float ZoomSpeed = 100.0F;

	public float MinFieldOfView = 1.0F;

	public float MaxFieldOfView = 179.0F;

	Quaternion initialRotation;

	Vector3 savedMousePosition;

	float accumulatedX;
	
	float accumulatedY;

	public void Start()
	{
		// The component only holds a pose and lens settings, and the main camera does the
		// rendering.
		gameObject.GetComponent<Camera>().enabled = false;
		initialRotation = gameObject.transform.localRotation;
		savedMousePosition = Input.mousePosition;
		accumulatedX = 0.0f;
		accumulatedY = 0.0f;
	}
	
	public void Update()
	{
		if (IsCameraActive)
		{
			if (Input.GetMouseButton(0))
			{
				Vector3 delta = Input.mousePosition - savedMousePosition;
				// Angles grow by pixel delta times sensitivity times frame time, so a 5 pixel move
				// at 0.02 s with sensitivity 10 adds 1 degree.
				accumulatedX += delta.x * HorizontalSensitivity * Time.deltaTime;
				accumulatedY += delta.y * VerticalSensitivity * Time.deltaTime;
				// Resetting to the rest rotation before applying the totals stops rotations from
				// compounding frame to frame, with pitch applied before yaw.
				gameObject.transform.localRotation = initialRotation;
				gameObject.transform.Rotate(transform.parent.right, accumulatedY, Space.World);
				gameObject.transform.Rotate(transform.parent.up, accumulatedX, Space.World);
			}
		
			if (ZoomAxisName != string.Empty)
			{
				// Positive axis input narrows the view, and the clamp below runs every frame even
				// with no zoom axis.
				gameObject.GetComponent<Camera>().fieldOfView += -Input.GetAxis(ZoomAxisName) * ZoomSpeed * Time.deltaTime;
			}
			gameObject.GetComponent<Camera>().fieldOfView = Mathf.Clamp(gameObject.GetComponent<Camera>().fieldOfView, MinFieldOfView, MaxFieldOfView);
		
			savedMousePosition = Input.mousePosition;

			Camera.main.transform.position = transform.position;
			Camera.main.transform.rotation = transform.rotation;
			Camera.main.fieldOfView        = gameObject.GetComponent<Camera>().fieldOfView;
			Camera.main.nearClipPlane      = gameObject.GetComponent<Camera>().nearClipPlane;
			Camera.main.farClipPlane       = gameObject.GetComponent<Camera>().farClipPlane;
		}
	}
}
