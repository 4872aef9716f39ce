/*
 * Holds the main camera at the world point this object had at Start, aimed at the aircraft found
 * at the hierarchy root, with optional axis zoom clamped to a range.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cameras/Tower Cam")]
[RequireComponent(typeof(Camera))]
public class TowerCam : AircraftCamera
{
	public string TowerZoomAxisName = string.Empty;
	
	public float TowerZoomSpeed = 100.0F;

	public float TowerMinFieldOfView = 1.0F;
	
	public float TowerMaxFieldOfView = 179.0F;

	private Vector3 savedPosition = Vector3.zero;

	private Aircraft self;

	public void Start()
	{
		self = transform.root.gameObject.GetComponent<Aircraft>();
		savedPosition = transform.position;
	}

	public void Update()
	{
		if (IsCameraActive && null != self)
		{
			// Restoring the saved position each frame keeps the view fixed in the world even if
			// parent transforms move.
			transform.position = savedPosition;
			transform.LookAt(self.transform.position, Vector3.up);

			if (TowerZoomAxisName != string.Empty)
			{
				// Positive axis input narrows the field of view.
				gameObject.GetComponent<Camera>().fieldOfView += -Input.GetAxis(TowerZoomAxisName) * TowerZoomSpeed * Time.deltaTime;
			}
			gameObject.GetComponent<Camera>().fieldOfView = Mathf.Clamp(gameObject.GetComponent<Camera>().fieldOfView, TowerMinFieldOfView, TowerMaxFieldOfView);

			Camera.main.transform.position = transform.position;
			Camera.main.transform.rotation = transform.rotation;
			Camera.main.fieldOfView        = gameObject.GetComponent<Camera>().fieldOfView;
			Camera.main.nearClipPlane      = gameObject.GetComponent<Camera>().nearClipPlane;
			Camera.main.farClipPlane       = gameObject.GetComponent<Camera>().farClipPlane;
		}
	}
}
