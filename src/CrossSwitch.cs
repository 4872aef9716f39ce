/*
 * Makes a UI element a toggle: each click reads the named CrossInput button's current state and
 * flips it between pressed and released.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class CrossSwitch : MonoBehaviour, IPointerClickHandler {

	public string ButtonName;

	public void OnPointerClick (PointerEventData data)
	{

		bool down=(!CrossInput.GetButton(ButtonName));

		if (down) {
			CrossInput.PressButton (ButtonName);
		} else {
			CrossInput.ReleaseButton (ButtonName);
		}

	}
}
