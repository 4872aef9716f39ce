/*
 * Drives a chase camera for a bike and the HUD that goes with it. Start caches the BikeControl and
 * Rigidbody on Target, along with the camera waypoints and look target from the bike's settings.
 * Update fetches both components again every frame, handles keys, refreshes the HUD and field of
 * view, and then places the camera. Index 0 follows behind the bike, and a raycast pulls the
 * camera in front of any obstacle. Higher indices use fixed waypoints. Once the bike is destroyed,
 * the camera stays where it is and only turns toward LookTarget.
 */
using UnityEngine;
using System.Linq;
using System;
using System.Collections.Generic;
using App.Strings;

public class BikeCamera : MonoBehaviour {

	[System.Serializable]
	public class BikeUIClass
	{
		public UnityEngine.UI.Image g_bar_b;
		public UnityEngine.UI.Image g_bar;
		public UnityEngine.UI.Text g_txt;
		public UnityEngine.UI.Text g_gst;
	}

	public Transform Target;
	public Transform LookTarget;

	public List<Transform> CameraPoints;
	public BikeUIClass Ui;

	[HideInInspector]
	public int CameraIndex;

	public float SmoothTime = 0.3f;
	public float MaxDistance = 5;
	public float HeightOffset = 1f;
	public float PitchAngle = 20;
	public LayerMask CollisionMask = 0;
	
	private float ExCameraFOV = -150;
	private float Ax; private float Ay;

	float ry;
	Rigidbody lookAtTargetBody;
	BikeControl MiniBi;
	int IsMoney;

	void Start ()
	{
		MiniBi = Target.GetComponent<BikeControl>();
		lookAtTargetBody = Target.GetComponent<Rigidbody>();
		CameraPoints = MiniBi.bike_settings.bike_camera_waypoints;
		LookTarget  = MiniBi.bike_settings.bikeTransform;
	}
	public void Reset()
	{
		
	}

	public void NextCameraPoint()
	{
		CameraIndex++;
		// The index runs from 0 to Count, where 0 means follow mode. With 3 waypoints it goes 1,
		// 2, 3, then 4 wraps back to 0.
		if (CameraIndex > CameraPoints.Count) 
		{
			CameraIndex=0;
		}
	}

	public void SetThrottle(float a)
	{
		MiniBi.throttle_input = a;
	}
	
	public void SetSteering(float a)
	{
		MiniBi.steer_input = a;	
	}
	
	public void SetBrake(float a)
	{
		MiniBi.brake_input = a;	
	}
	
	public void SetReverse(bool a)
	{
		MiniBi.reverse_input = a;
	}
	
	public void SetEngine(bool a)
	{
		MiniBi.engine_input = a;	
	}
	

	public void FlipUpright ()
	{
		// ry works as a cooldown. It is set to 2 here and Update counts it down by 1 per second,
		// so a flip can happen again only after about 2 seconds.
		if (ry == 0) 
		{
			lookAtTargetBody.AddForce (Vector3.up * 500000);
			lookAtTargetBody.MoveRotation (Quaternion.Euler (0, transform.eulerAngles.y, 0));
			ry = 2;
		}


	}

	public void UpdateHud()
	{
		IsMoney =MiniBi.gasoline_amount; 
		Ui.g_txt.text=((int)MiniBi.bike_speed_mph).ToString();
		// With automatic gears, the fuel amount shows in green only while the bike is moving
		// faster than 1 mph. An empty tank shows a red label, and standing still shows the idle
		// text.
		if(MiniBi.bike_settings.automatic_gear)
		{
			if(IsMoney>0&&MiniBi.bike_speed_mph>1){
				Ui.g_gst.color = Color.green;
				Ui.g_gst.text = IsMoney.ToString();
			  }
			else if(MiniBi.bike_speed_mph>1)
			 {
				Ui.g_gst.color = Color.red;
				Ui.g_gst.text =  StringTable.GetText238();
				}
			else{
				Ui.g_gst.color = Color.white;
				Ui.g_gst.text = StringTable.GetIdleText();
			}
		}
		else if (MiniBi.motor_on)
		{
			
			Ui.g_gst.color = Color.white;
			Ui.g_gst.text= StringTable.GetIdleText();
			
		}
		else if(MiniBi.gasoline_amount!=0)
		{
		  Ui.g_gst.color = Color.green;
			
			Ui.g_gst.text= IsMoney.ToString();
		}
		else
		{
			Ui.g_gst.color = Color.red;
			Ui.g_gst.text =  StringTable.GetText238();
		}

		// This maps rpm to a needle angle. For example, 3000 rpm gives 150 - 175 = -25, which
		// rotates the needle +25 degrees. Above 5300 rpm the value is clamped at 90.
		ExCameraFOV = MiniBi.engine_rpm/20-175f;
		ExCameraFOV = Mathf.Clamp (ExCameraFOV,-180,90);
		Ui.g_bar_b.rectTransform.rotation = Quaternion.Euler (0, 0, -ExCameraFOV);
		Ui.g_bar.rectTransform.localScale = new Vector3 (MiniBi.current_nitro_percent/100, 1, 1);

	}



	void Update ()
	{
		if (!Target)	
			return;
		MiniBi = Target.GetComponent<BikeControl>();
		lookAtTargetBody = Target.GetComponent<Rigidbody>();

		if (Input.GetKeyDown (KeyCode.G)) 
		{
			FlipUpright ();
		}
		if (Input.GetKeyDown (KeyCode.R))
		{
			// Reloads the current scene.
			Application.LoadLevel(Application.loadedLevel);
		}	
		if (Input.GetKeyDown (KeyCode.E)) 
		{
			Reset ();
		}

		if (ry != 0)
			ry = Mathf.MoveTowards (ry, 0, Time.deltaTime);
		
		UpdateHud ();
		// Field of view widens with speed: 60 at rest, 75 at 150 mph, and capped at 90 from 300
		// mph.
		GetComponent<Camera>().fieldOfView = Mathf.Clamp (MiniBi.bike_speed_mph / 10 + 60, 60, 90);
		
		if (Input.GetKeyDown (KeyCode.C)) 
		{
			CameraIndex++;
			if (CameraIndex > CameraPoints.Count) 
			{
				CameraIndex=0;
				
			}
		} 
		
		if (!MiniBi.bike_is_destroyed)
		{
			if (CameraIndex == 0) 
			{
				float aaaa;
				float bbbb;
				aaaa= Mathf.SmoothDampAngle(transform.eulerAngles.x,Target.eulerAngles.x+PitchAngle,ref Ay, SmoothTime);
				// Only the yaw is smoothed toward the bike's heading. Ax carries the damping
				// velocity from frame to frame, and the pitch stays fixed at PitchAngle.
				bbbb= Mathf.SmoothDampAngle(transform.eulerAngles.y,Target.eulerAngles.y,ref Ax, SmoothTime);
				
				transform.eulerAngles = new Vector3 (PitchAngle, bbbb, 0);

				Vector3 aa;
				aa=transform.rotation * -Vector3.forward;
				float dist;
				// The camera sits behind the point HeightOffset above the target. It is placed at
				// MaxDistance, or nearer if a collider on CollisionMask is in the way.
				dist= FindEndPoint(Target.position+new Vector3(0, HeightOffset, 0),aa);
				transform.position = Target.position+new Vector3(0, HeightOffset, 0)+aa*dist;
			} 
			else 
			{
			
				// The waypoint is CameraIndex minus 1 because index 0 is follow mode. Position
				// snaps to the waypoint at once, while rotation eases toward it at a rate of 5 per
				// second.
				transform.position = CameraPoints [CameraIndex - 1].position;
				transform.rotation = Quaternion.Lerp (transform.rotation, CameraPoints [CameraIndex - 1].rotation, Time.deltaTime * 5);
			
			}
		}
		else 
		{
			Vector3 camTarget = LookTarget.position - transform.position;

			transform.rotation = Quaternion.LookRotation (camTarget);
		}


	}

	/// <summary>
	/// Returns the distance to the first hit along Dir, or MaxDistance when nothing is hit.
	/// </summary>
	private float FindEndPoint (Vector3 Start, Vector3 Dir)
	{
		RaycastHit hit ;
		if( Physics.Raycast(Start, Dir, out hit, MaxDistance, CollisionMask.value))
		{
			return hit.distance;
		}
		else
		{
			return MaxDistance;
		}
	} 
}
