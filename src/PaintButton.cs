/*
 * On click, passes GuiCallName and the Image color captured at Start to GameGUI.Call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PaintButton : MonoBehaviour, IPointerClickHandler {
    public string GuiCallName;
    private Color save_color;
    
    public void OnPointerClick(PointerEventData eventData){
        GameGUI.Call(GuiCallName, save_color);
    }
    
    void Start () {
        save_color = GetComponent<Image>().color;
    }
}
