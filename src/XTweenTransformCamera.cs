/*
 * Tweens a GameObject's transform and camera settings between two recorded states. Capture picks
 * this object's own RectTransform or Transform as the moved target and finds a camera to drive.
 * CaptureFrom and CaptureTo then record world position, world Euler angles, local scale, size,
 * background colour, field of view and clip planes from FromObject and ToObject, each defaulting
 * to this object. Apply blends every recorded pair by a factor, writes the results and calls
 * Commit at each step. Capture must run before Apply, because Apply reads only the recorded fields
 * and the camera reference.
 */
using UnityEngine;
using App.Strings;

public class XTweenTransformCamera : XTweener {


	public GameObject FromObject; 

	RectTransform targetRect;
	Transform targetTransform;

	public GameObject ToObject; 

	RectTransform viewToRect;
	Transform viewToTransform;

	Vector3 fromPosition;
	Vector3 fromRotation;
	Vector3 fromScale;
	Vector3 toPosition;
	Vector3 toRotation;
	Vector3 toScale;

	Vector2 fromSize;
	Vector2 toSize;

	Color fromBGColor;
	Color toBGColor;

	float fromFOV;
	float fromFar;
	float fromNear;
	float toFOV;
	float toFar;
	float toNear;

	Camera myCam;

	[HideInInspector]
	public string Label;
	[HideInInspector]
	public RectTransform RectTarget;
	[HideInInspector]
	public Transform TransformTarget;
	/// <summary>
	/// The target is chosen from this object's own components, independent of FromObject, so the
	/// tween moves this object even when the start state is read from another one.
	/// </summary>
	public override void Capture(){

		if (GetComponent<RectTransform> () != null) {
			RectTarget = GetComponent<RectTransform> ();
		} else {
			TransformTarget = transform;
		}

		// A camera on this object wins over one on FromObject; Apply and Commit use myCam
		// directly, so with neither present they fail after the error is logged.
		if(GetComponent<Camera>() != null){
			myCam = GetComponent<Camera> ();
		}else if(FromObject != null && FromObject.GetComponent<Camera>() != null){
			myCam = FromObject.GetComponent<Camera> ();
		}else{
			Debug.LogError (StringTable.GetNoCameraText()+gameObject.name); 
		}


		if (FromObject == null) {
			
			CaptureFrom (gameObject);
		} else {
			CaptureFrom (FromObject);
		}

		if(ToObject == null){

			CaptureTo (gameObject);
		}else{
			CaptureTo (ToObject);
		}
	}

	/// <summary>
	/// _f goes straight to the Lerp calls, which clamp it to 0..1. At 0.25, a position going from
	/// (0,0,0) to (8,0,0) lands at (2,0,0). Euler angles are blended per component, so 350 to 10
	/// passes through 180 rather than 0.
	/// </summary>
	public override void Apply (float _f){
		Vector3 _pos = Vector3.Lerp(fromPosition, toPosition , _f);
		Vector3 _rot = Vector3.Lerp(fromRotation, toRotation , _f);
		Vector3 _sca = Vector3.Lerp(fromScale, toScale , _f);

		if (RectTarget != null) {

			// Size is blended when either end was a RectTransform. A plain Transform end
			// contributes 100 by 100, so going from a rect of 200 by 50 to a plain end at 0.5
			// gives 150 by 75.
			if (targetRect != null || viewToRect != null) {
				Vector2 _size = Vector2.Lerp( fromSize, toSize, _f);
				RectTarget.sizeDelta = _size;
			}
			RectTarget.position = _pos;
			RectTarget.eulerAngles = _rot;
			RectTarget.localScale = _sca;
		}else{
			TransformTarget.position = _pos;
			TransformTarget.eulerAngles = _rot;
			TransformTarget.localScale = _sca;
		}


			myCam.backgroundColor = Color.Lerp (fromBGColor, toBGColor, _f);
			myCam.fieldOfView = Mathf.Lerp (fromFOV, toFOV, _f);
			myCam.farClipPlane = Mathf.Lerp (fromFar, toFar, _f);
			myCam.nearClipPlane = Mathf.Lerp (fromNear, toNear, _f);



		// Commit runs after every Apply step, so a missing camera on this object logs an error on
		// each step.
		Commit ();
	}

	/// <summary>
	/// Reads the target's pose and myCam's settings and writes them to this object's own
	/// RectTransform (size included) or Transform, and to its Camera.
	/// </summary>
	public override void Commit (){
		if (RectTarget != null) {
			Vector3 _p = RectTarget.position;
			Vector2 _s = RectTarget.sizeDelta;
			Vector3 _r = RectTarget.eulerAngles;
			Vector3 _c = RectTarget.localScale;
			
			 
			GetComponent<RectTransform>().position = _p;
			GetComponent<RectTransform>().sizeDelta = _s;
			GetComponent<RectTransform>().eulerAngles = _r;
			GetComponent<RectTransform>().localScale = _c;
		} else {
			Vector3 _p = TransformTarget.position;
			Vector3 _r = TransformTarget.eulerAngles;
			Vector3 _c = TransformTarget.localScale;

			transform.position = _p;
			transform.eulerAngles = _r;
			transform.localScale = _c;

		}

		if (GetComponent<Camera>() != null) {
			Camera _cam = GetComponent<Camera> ();
			// This reassignment makes the copy below read from myCam, which Capture sets to this
			// object's camera when it has one.
			_cam = myCam;
			GetComponent<Camera>().backgroundColor = _cam.backgroundColor;
			GetComponent<Camera>().fieldOfView = _cam.fieldOfView;
			GetComponent<Camera>().farClipPlane = _cam.farClipPlane;
			GetComponent<Camera>().nearClipPlane = _cam.nearClipPlane;
		}else{
			Debug.LogError (StringTable.GetMissingCameraText()+gameObject.name); 
		}
	}


	/// <summary>
	/// Only marks this object as the start source; its state is read on the next Capture.
	/// </summary>
	public override void Snapshot (){

		FromObject = gameObject;
	}

	/// <summary>
	/// Likewise makes this object the end source for the next Capture.
	/// </summary>
	public override void Restore(){

		ToObject = gameObject;
	}
	/// <summary>
	/// Objects without a RectTransform get a fixed 100 by 100 size, so a size blend always has two
	/// ends. When the camera is missing, the from camera fields keep their earlier values, or zero
	/// on first use, after the error is logged.
	/// </summary>
	public void CaptureFrom(GameObject _t){

		if (_t.GetComponent<RectTransform> () != null) {
			targetRect = _t.GetComponent<RectTransform> ();

			fromPosition = targetRect.position;
			fromSize = targetRect.sizeDelta;
			fromRotation = targetRect.eulerAngles;
			fromScale = targetRect.localScale;
		} else {
			targetTransform = _t.transform;


			fromPosition = targetTransform.position;
			fromSize = new Vector2 (100, 100);
			fromRotation = targetTransform.eulerAngles;
			fromScale = targetTransform.localScale;
		}
		if (_t.GetComponent<Camera> () != null) {
			Camera _cam = _t.GetComponent<Camera> ();
			fromBGColor = _cam.backgroundColor;
			fromFOV = _cam.fieldOfView;
			fromFar = _cam.farClipPlane;
			fromNear = _cam.nearClipPlane;
		} else {
			Debug.LogError (StringTable.GetMissingCameraText()+_t.name); 
		}
	}
	/// <summary>
	/// Mirrors CaptureFrom for the end state, filling the to fields and viewToRect or
	/// viewToTransform.
	/// </summary>
	public void CaptureTo(GameObject _v){

		if (_v.GetComponent<RectTransform> () != null) {

			viewToRect = _v.GetComponent<RectTransform> ();

			toPosition = viewToRect.position;
			toSize = viewToRect.sizeDelta;
			toRotation = viewToRect.eulerAngles;
			toScale = viewToRect.localScale;
		} else {
			viewToTransform = _v.transform;

			toPosition = viewToTransform.position;
			toSize = new Vector2 (100, 100);
			toRotation = viewToTransform.eulerAngles;
			toScale = viewToTransform.localScale;
		}

		if (_v.GetComponent<Camera> () != null) {
			Camera _cam = _v.GetComponent<Camera> ();
			toBGColor = _cam.backgroundColor;
			toFOV = _cam.fieldOfView;
			toFar = _cam.farClipPlane;
			toNear = _cam.nearClipPlane;
		} else {
			Debug.LogError (StringTable.GetMissingCameraText()+_v.name); 
		}
	}
}
