/*
 * Copies the bound GameGUI value into the attached Slider every frame; the value must unbox as
 * float.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class GGUI_Slider : GGUI {
	
	Slider sld;
	
	public override void Start (){
		base.Start ();
		sld = GetComponent<Slider>();
	}
	void Update(){
		sld.value = (float)Value.GetValue ();
	}
}
