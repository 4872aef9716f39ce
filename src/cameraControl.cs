/*
 * Orbits the main camera around FollowTarget while Vehicle.IsControlEnabled: two input axes move
 * the target yaw and pitch, the actual angles follow them through SmoothDamp, and a third axis
 * changes the distance kept behind the target along the view direction.
 */
using UnityEngine;
using App.Strings;
public class cameraControl : MonoBehaviour {
	public CarController Vehicle;
	public Transform FollowTarget;
	private Quaternion rotation;
	private Vector3 position;
	private float targetYaw;
	private float targetPitch;
	private float yaw;
	private float pitch;
	public float ZoomSpeed=0.1f;
	public float MinPitch=-20f;
	public float MaxPitch=80f;
	private float distance=5f;
	public float SmoothTime=0.1f;
	private float yawVelocity;
	private float pitchVelocity;
	public float HorizontalSpeed;
	public float VerticalSpeed;
	
	void Start () {
		targetYaw=transform.eulerAngles.y;
		targetPitch=transform.eulerAngles.x;
	}
	void Update () {
		if (Vehicle.IsControlEnabled) {
		
			if (FollowTarget != null) {
				targetYaw += Input.GetAxis (StringTable.GetText151 ()) * HorizontalSpeed;
				targetPitch -= Input.GetAxis (StringTable.GetText150 ()) * VerticalSpeed;
				// yaw and pitch start at 0 while the targets start from this object's angles, so
				// the camera swings into place over the first frames.
				yaw = Mathf.SmoothDamp (yaw, targetYaw, ref yawVelocity, SmoothTime);
				pitch=Mathf.SmoothDamp(pitch,targetPitch,ref pitchVelocity,SmoothTime);
				distance += Input.GetAxis (StringTable.GetText152 ()) * -ZoomSpeed;
				targetPitch=ClampAngle(targetPitch,MinPitch,MaxPitch);
				rotation = Quaternion.Euler (pitch, yaw, 0);
				// With pitch and yaw at 0 and distance 5, the camera sits at the target plus
				// (0,0,-5), facing it.
				position = rotation * new Vector3 (0, 0, -distance) + FollowTarget.position;
				Camera.main.transform.rotation = rotation;
				Camera.main.transform.position = position;
			}
	
		}
	}
	private float ClampAngle(float angle,float min,float max){
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
}
