/*
 * Base for widgets that fetch a GameGUI value by WidgetName in Start; it stays null unless
 * registered first.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public abstract class GGUI : MonoBehaviour {
	public string WidgetName;

	protected GameGUI.GUIVal Value;

	public virtual void Start (){
		Value = GameGUI.GetVal (WidgetName);
	}

}
