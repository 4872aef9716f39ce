/*
 * Quits the application when the pointer clicks this object's UI element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ExitAppOnClick : MonoBehaviour, IPointerClickHandler {

     public void OnPointerClick(PointerEventData eventData){
         Application.Quit();
    }
}
