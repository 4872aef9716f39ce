/*
 * Circles the main camera around the aircraft at the root of this hierarchy, at a set distance and
 * height, aimed at the aircraft, with mouse drag turning the orbit angle.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cameras/Orbit Cam")]
[RequireComponent(typeof(Camera))]
public class OrbitCam : AircraftCamera
{
    public float OrbitDistance = 10.0F;
    
    public float OrbitHeight = 2.0F;

	private bool isBaselineSet;

	private Vector3 baselineMousePosition;

	private Aircraft self;

	private float accumulator = 180.0f;

	public void Start()
	{
		gameObject.GetComponent<Camera>().enabled = false;
		self = transform.root.gameObject.GetComponent<Aircraft>();
	}

	public void Update()
	{
		if (IsCameraActive && null != self)
		{
			if (Input.GetMouseButton(0))
			{
				// The flag is set on every frame the button is up, so the baseline is taken on the
				// first held frame after a release.
				if (isBaselineSet)
				{
					baselineMousePosition = Input.mousePosition;
					isBaselineSet = false;
				}

				// Turn speed follows how far the mouse is from the baseline, so holding still away
				// from it keeps turning.
				accumulator += (Input.mousePosition - baselineMousePosition).x * Time.deltaTime;
			}
			else
			{
				isBaselineSet = true;
			}

			Vector3 orbiter = self.transform.forward;
			orbiter.y = 0.0f;
			orbiter.Normalize();
			// The starting 180 degrees puts the camera behind, turning forward (0,0,1) into
			// (0,0,-1), so distance 10 and height 2 sit 10 units back and 2 up.
			orbiter = Quaternion.Euler(0, accumulator, 0) * orbiter;

			Vector3 position = self.transform.position;
			position = position + orbiter * OrbitDistance;
			position = position + new Vector3(0.0f, 1.0f, 0.0f) * OrbitHeight;

			Vector3 direction = self.transform.position;

			Camera.main.transform.position = position;
			Camera.main.transform.LookAt(direction);
			Camera.main.fieldOfView        = gameObject.GetComponent<Camera>().fieldOfView;
			Camera.main.nearClipPlane      = gameObject.GetComponent<Camera>().nearClipPlane;
			Camera.main.farClipPlane       = gameObject.GetComponent<Camera>().farClipPlane;
		}
	}
}
