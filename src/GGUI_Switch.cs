/*
 * Toggle widget: each click flips a local flag starting at false, sends the new state to the bound
 * parameter callback, and recolors the Image when color toggling is on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GGUI_Switch : GGUI, IPointerClickHandler {
	bool flag;

	public bool useColorToggle;
	public Color onColor;
	public Color offColor;

	Image img;

	public override void Start (){
		base.Start ();
		img = GetComponent<Image>();
		RefreshColor();
	}

	public void OnPointerClick(PointerEventData eventData){
		Value.ParamCallback(flag = !flag);
		RefreshColor();
	}

	public void RefreshColor(){
		if(useColorToggle && img){
			if(flag){ img.color = onColor; }
			else { img.color = offColor; }
		}
	}
}
