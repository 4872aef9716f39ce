/*
 * Implements an on-screen steering wheel. Dragging rotates the element by the change in pointer
 * angle around its starting position, clamped to plus or minus MaxWheelAngle. Each rotation writes
 * -wheelAngle / MaxWheelAngle to a CrossInput axis, a value from -1 to 1. When the wheel is not
 * dragged, Update eases it back toward zero. A stored PlayerPrefs flag can hide the wheel or its
 * parent at start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using App.Strings;

public class Direksiyon : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler {
	private RectTransform rectTransform;
	private Vector2 startPosition;

	private UnityEngine.UI.CanvasScaler canvas;
	private bool touched;
	private Vector2 touchPosition;
	private float touchAngle;
	public float wheelAngle;
	public float MaxWheelAngle = 400f;





	void Start () {
		if (PlayerPrefs.GetInt (StringTable.GetString1367()) == 1) {
			if (transform.parent.name.ToLower ().Equals (StringTable.GetString1368())) {
				transform.parent.gameObject.SetActive (false);
			} else {
				this.gameObject.SetActive (false);
			}
		}
		rectTransform = this.gameObject.GetComponent<RectTransform> ();
		startPosition = transform.position;

	}

	void Update(){
		if (!touched) {// reset the rotation

			float prevAngle = wheelAngle;

			// Lerp by deltaTime * 5 closes that fraction of the remaining gap each frame, about 8%
			// at 60 fps. The angle therefore decays smoothly toward zero and only approaches it.
			wheelAngle=Mathf.Lerp (wheelAngle, 0, Time.deltaTime * 5); //animate the reset motion


			if (prevAngle != wheelAngle) {
				rectTransform.eulerAngles = new Vector3 (0, 0, wheelAngle);
				CrossInput.SetAxis (StringTable.GetText271(), (-wheelAngle / MaxWheelAngle));
			}



		}
	}

	public void OnBeginDrag(PointerEventData data){
		touched = true;
		touchAngle = Mathf.Atan2 (data.position.y - startPosition.y, data.position.x - startPosition.x) * Mathf.Rad2Deg;
		touchPosition = data.position;

	}

	public void OnDrag (PointerEventData data)
	{


		touched = true;
		float angle = Mathf.Atan2 (data.position.y - startPosition.y, data.position.x - startPosition.x) * Mathf.Rad2Deg;
		float newAngle = angle;

		// Steps of 150 degrees or more are skipped so that the jump when Atan2 wraps between 180
		// and -180 is ignored; for example, moving from 179 to -179 gives a step of -358.
		if (Mathf.Abs (newAngle - touchAngle) < 150f) {
			wheelAngle +=( newAngle - touchAngle); // current wheel angle
		}



		if (wheelAngle > MaxWheelAngle) {  //making sure we stay within the limits
			wheelAngle = MaxWheelAngle;		
		} else if (wheelAngle < -1 * MaxWheelAngle) {
			wheelAngle = -1 * MaxWheelAngle;		
		}

		touchAngle = newAngle;


		rectTransform.eulerAngles = new Vector3 (0, 0, wheelAngle);
		touchPosition = data.position;
		CrossInput.SetAxis (StringTable.GetText271(), (-wheelAngle / MaxWheelAngle));

	}
		

	public void OnEndDrag(PointerEventData data)
	{
		touched = false;
	}



}
