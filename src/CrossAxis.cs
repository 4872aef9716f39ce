/*
 * Turns pointer presses on a UI element into a named CrossInput axis. The axis starts at
 * ReleasedValue, holds PressedValue while the element is pressed, and returns to ReleasedValue on
 * release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CrossAxis : MonoBehaviour, IPointerDownHandler, IPointerUpHandler  {

	public string AxisName;
	private bool touched;
	private bool touchedOnce;
	public float PressedValue;
	public float ReleasedValue;

	// Use this for initialization
	void Start () {
		CrossInput.SetAxis (AxisName, ReleasedValue);
	}


	public void OnPointerDown(PointerEventData data){
		touched = true;
		touchedOnce = true;
		CrossInput.SetAxis ( AxisName,PressedValue);
	}

	public void OnPointerUp(PointerEventData data){
		touched = false;
		CrossInput.SetAxis ( AxisName,ReleasedValue);
	}
}
