/*
 * Shows the bound GameGUI value as text, refreshed every frame by calling ToString on its current
 * result.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class GGUI_Text : GGUI {
	Text tx;
	
	public override void Start (){
		base.Start ();
		tx = GetComponent<Text>();
	}
	void Update(){
		tx.text = Value.GetValue ().ToString();
	}
}
