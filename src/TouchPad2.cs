using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using App.Strings;

public class TouchPad2 : MonoBehaviour, IDragHandler, IEndDragHandler
{
    // This value will define how far it can extend out from the center
    public float DragRadius;

    private Vector2 joyPos;  // Used to record the joystick start point

	void Start ()
    {
        joyPos = new Vector2(transform.position.x, transform.position.y);  // Record the start position for the joystick

        // Scales the radius to screen width from a 1280 baseline; for example, 100 becomes 150 on
        // a 1920-wide screen.
        DragRadius *= Screen.width / 1280f;
        StartCoroutine(DelayUpdateJoyPos());
    }

    IEnumerator DelayUpdateJoyPos()
    {
        // The position is read again after two frames, once layout has placed the knob.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        joyPos = new Vector2(transform.position.x, transform.position.y);  // Record the start position for the joystick
        Debug.Log(StringTable.GetText273() + joyPos);
    }

    // Update is called once per frame
	void Update ()
    {

	}

    // Note** when this object is dragged
    public void OnDrag(PointerEventData data)
    {
        // Getting the position of our touch
        Vector2 pointerPos = data.position;
        Vector2 joyVec = data.position - joyPos;  // Get the distance between the zero start position point and our current drag point
        // Each axis is clamped separately, so a diagonal drag can give about 1 on both axes at
        // once, beyond the circle.
        float joyVecX = Mathf.Clamp(joyVec.x, -DragRadius, DragRadius);
        float joyVecY = Mathf.Clamp(joyVec.y, -DragRadius, DragRadius);


        if (joyVec.magnitude < DragRadius)
        {
            transform.position = data.position;
        }
        else
        {
            // Outside the radius, the knob is pinned to the circle edge in the drag direction.
            float angle = Mathf.Atan2(pointerPos.y - joyPos.y, pointerPos.x - joyPos.x);
            joyVec.x = DragRadius * Mathf.Cos(angle);
            joyVec.y = DragRadius * Mathf.Sin(angle);
            transform.position = joyPos + joyVec;
        }


        // This gives us our value for the move delta input
        float moveDeltaX = joyVecX / DragRadius;
        // The result lies in -1..1; a DragRadius of zero gives a division by zero.
        float moveDeltaY = joyVecY / DragRadius;

        CrossInput.SetAxis(StringTable.GetText271(), moveDeltaX);
        CrossInput.SetAxis(StringTable.GetText272(), moveDeltaY);
    }

    // Notes** When we lift our finger off the touchpad
    public void OnEndDrag(PointerEventData data)
    {
        transform.position = joyPos;  // Set the joystick back to the base value
        CrossInput.SetAxis(StringTable.GetText272(), 0f);
        CrossInput.SetAxis(StringTable.GetText271(), 0f);
    }
}
