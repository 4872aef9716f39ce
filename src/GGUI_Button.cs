/*
 * Invokes the bound value's parameter callback with null on each click.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class GGUI_Button : GGUI, IPointerClickHandler {
	public void OnPointerClick(PointerEventData eventData){
		Value.ParamCallback(null);
	}
}
