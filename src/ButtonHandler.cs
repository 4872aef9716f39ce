/*
 * While a pointer is held on this object, calls the named method on the target behaviour once per
 * frame, until release or exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler {

    public MonoBehaviour TargetBehaviour;

    public string TargetMethodName;

    private bool isPressed=false;

    void Update() {
        if(isPressed) {
            TargetBehaviour.Invoke(TargetMethodName, 0f);
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
        isPressed = true;
    }

    public void OnPointerUp(PointerEventData eventData) {
        isPressed = false;
    }

    /// <summary>
    /// Dragging off the button also stops the repeated calls, even before the pointer is released.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData) {
        isPressed = false;
    }

}
