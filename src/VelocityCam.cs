/*
 * Drives the main camera as a fly-by view: on activation it sets a point at the aircraft's
 * position plus FollowOffset and moves it at the aircraft's horizontal velocity, while the main
 * camera sits there looking at the aircraft. Once the timer passes MaxFollowTime, the point is
 * placed again. This object's own Camera stays disabled and only supplies lens settings.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("UnityFS/Cameras/Velocity Cam")]
public class VelocityCam : AircraftCamera
{
	private Aircraft aircraft;

	public Vector3 FollowOffset = new Vector3(10.0f, 10.0f, 20.0f);
	public float MaxFollowTime = 15.0f;
	
	private Vector3 currentPosition = Vector3.zero;
	private Vector3 velocity = Vector3.zero;
	private float timer = 0.0f;

	public VelocityCam()
	{
	}
	
	public void Start()
	{
		GetComponent<Camera>().enabled = false;
		GameObject parent = transform.root.gameObject;
		aircraft = parent.GetComponent<Aircraft>();
	}
	
	protected override void OnCameraActivated()
	{
		Reset();
	}
	
	public void FixedUpdate()
	{
		if(IsCameraActive && null != aircraft)
		{
			if(timer > MaxFollowTime)
			{
				Reset();
			}
			timer += Time.deltaTime;
			currentPosition += velocity * Time.deltaTime;
			Vector3 p = aircraft.transform.position;
			Camera.main.transform.position = currentPosition;
			Camera.main.transform.LookAt(p);
			Camera.main.fieldOfView = gameObject.GetComponent<Camera>().fieldOfView;
			Camera.main.nearClipPlane = gameObject.GetComponent<Camera>().nearClipPlane;
			Camera.main.farClipPlane = gameObject.GetComponent<Camera>().farClipPlane;
		}
	}
	
	private void Reset()
	{
		if(null != aircraft)
		{
			currentPosition = aircraft.transform.position + FollowOffset;
			velocity = aircraft.GetComponent<Rigidbody>().velocity;
			// Dropping the vertical part keeps the camera point at a constant height.
			velocity.y = 0.0f;
			timer = 0.0f;
		}
	}
}
