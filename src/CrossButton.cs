/*
 * Mirrors pointer down and up on a UI element into a named CrossInput button, so GetButton reports
 * it as held for as long as it is pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CrossButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public string ButtonName;


	public void OnPointerDown(PointerEventData data){
		
		CrossInput.PressButton ( ButtonName);

	}

	public void OnPointerUp(PointerEventData data){

		CrossInput.ReleaseButton ( ButtonName);
	}


}
