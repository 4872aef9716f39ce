/*
 * Relays touch input received on this object to handlers found on TargetObject, so another area
 * can drive it. The handlers are looked up once in Start. A press and each drag are passed on as
 * drags, and a release is passed on as an end of drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class SendTouch : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public GameObject TargetObject;
    private IPointerDownHandler joystickPointerDown;
    private IDragHandler joystickDrag;
    private IEndDragHandler joystickEndDrag;

	// Use this for initialization
	void Start ()
    {
        // The handlers are resolved only once, so TargetObject must already carry components
        // implementing IDragHandler and IEndDragHandler; if it does not, the field stays null and
        // the forwarding calls below throw.
        joystickPointerDown = TargetObject.GetComponent<IPointerDownHandler>();
        joystickDrag = TargetObject.GetComponent<IDragHandler>();
        joystickEndDrag = TargetObject.GetComponent<IEndDragHandler>();
    }

    public void OnPointerDown(PointerEventData data)
    {
        // A press is forwarded as a drag, so the target moves to the touch point before the finger
        // moves.
        joystickDrag.OnDrag(data);
    }

    public void OnDrag(PointerEventData data)
    {
        joystickDrag.OnDrag(data);
    }

    public void OnPointerUp(PointerEventData data)
    {
        joystickEndDrag.OnEndDrag(data);
    }
}
