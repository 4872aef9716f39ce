/*
 * Orbits the camera around a target at an offset set by heightOffset and distance, and draws an
 * immediate-mode GUI for FPS, full screen, target scale, wireframe and camera mode. OnGUI only
 * flips the render and wait fields; LateUpdate reads render to place the camera after the target
 * has moved, and OnPreRender and OnPostRender turn wireframe on for this camera's render only.
 */
using UnityEngine;

public class MainCam : MonoBehaviour {
	/// <summary>
	/// Cycles 0, 1, 2, 0 through the mode button: 0 orbits freely, 1 eases yaw toward the target's
	/// heading, 2 only turns to face the target.
	/// </summary>
	int render = 0;

	public Transform target;
	bool wait;

	float rotationY = 0F;
	float rotationX = 0F;

	const float smoothTime = 0.5F;
	float yVelocity = 0.0F;

	public float heightOffset = 10.0F;
	public float distance = 25.0F;
	public float zoomStep = 1.0F;

	Vector3 point;

	//fps

	float elapsed = 0.0F;
	float count   = 0.0F;
	float fps     = 0.0F;

	void Start () {
		// Local offset that the orbit rotation turns, so distance 25 and height 10 start the
		// camera 25 units back and 10 up from the target.
		point = new Vector3(0, heightOffset, -distance);

		var angle = transform.localEulerAngles;
		// Yaw (Euler y) goes into rotationX and pitch (Euler x) into rotationY, matching the
		// Quaternion.Euler calls below.
		rotationX = angle.y;
		rotationY = angle.x;

		var newRotation = Quaternion.Euler(rotationY, rotationX, 0);
		var position = (newRotation * point) + target.position;
		transform.rotation = newRotation;
		transform.position = position;
	}
	
	void Update() {
		elapsed += Time.deltaTime;
		count++;
		// Frames counted over just over one second, so 60 frames by 1.01 s reports 60; the
		// overshoot is dropped when elapsed resets.
		if(elapsed > 1.0f) {
			fps     = count;
			elapsed = 0.0f;
			count   = 0.0f;
		}
	}

	void OnGUI() {
		GUI.Label(new Rect(Screen.width-55,Screen.height-20, 55,20), "FPS "+fps);
		
		if(GUI.Button(new Rect(115,40,80,20), "Main Menu")) {
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(5,0,85,20), "Full Screen ")) {
			Screen.fullScreen = !Screen.fullScreen;
		}

		// Scale
		GUI.Box(new Rect(5,65,190,30),"Scale ");
		// Reads only the x scale and writes it back to all three axes, within 0.1 to 1.
		float scale = target.transform.localScale.x;
		scale = GUI.HorizontalSlider(new Rect(10, 82, 180,30), scale, 0.1F, 1.0F);
		target.localScale = new Vector3(scale, scale, scale);

		//wireframe
		if(wait) {
			if(GUI.Button(new Rect(5,135,190,30), "Wireframe off")) wait = false;
		} else {
			if(GUI.Button(new Rect(5,135,190,30), "Wireframe on")) wait = true;
		}
		
		if(render == 0) {
			if(GUI.Button(new Rect(115,0,80,20), "Fixed")) {
				render = 1;
			}
		} else if(render == 1) {
			if(GUI.Button(new Rect(115,0,80,20), "Follow")) {
				render = 2;
			}
		} else {
			if(GUI.Button(new Rect(115,0,80,20), "Free cam")) {
				render = 0;
			}
		}
	}
	
	void LateUpdate () {
		if(Input.GetAxis(App.Strings.StringTable.GetText152())>0) {
			distance-=zoomStep;
			// The point field is cached, so it is rebuilt whenever distance changes.
			point = new Vector3(0F, heightOffset, -distance);
		} else if(Input.GetAxis(App.Strings.StringTable.GetText152())<0) {
			distance+=zoomStep;
			point = new Vector3(0F, heightOffset, -distance);
		}
		
		if(render == 0) {
			if (Input.GetKey (KeyCode.Mouse2)) {
				rotationX += Input.GetAxis(App.Strings.StringTable.GetText151()) * 5;
				rotationY += -Input.GetAxis(App.Strings.StringTable.GetText150()) * 5;
			}
			var newRotation = Quaternion.Euler(rotationY, rotationX, 0);
			var position = (newRotation * point) + target.position;
			transform.rotation = newRotation;
			transform.position = position;
			
		} else if(render == 1) {
			
			if (Input.GetKey (KeyCode.Mouse2)) {
				rotationY += -Input.GetAxis(App.Strings.StringTable.GetText150()) * 5;
			}
			if (Input.GetKey (KeyCode.Mouse2)) {
				rotationX += Input.GetAxis(App.Strings.StringTable.GetText151()) * 10;
			} else {
				// SmoothDampAngle takes the short way across 0/360, so 350 toward 10 moves through
				// 0.
				rotationX = Mathf.SmoothDampAngle(rotationX, target.eulerAngles.y, ref yVelocity, smoothTime);
			}
			var newRotation = Quaternion.Euler(target.eulerAngles.z + rotationY, rotationX, 0);
			var position = (newRotation * point) + target.position;
			transform.rotation = newRotation;
			transform.position = position;
		}  else {
			transform.LookAt(target.transform);
		}
	}
	
	void OnPreRender() {
		if (wait == true) {
			GL.wireframe = true;
		} else {
			GL.wireframe = false;
		}
	}
	
	void OnPostRender() {
		// GL.wireframe is global, so it is cleared after this camera renders.
		GL.wireframe = false;
	}
}
