/*
 * A virtual joystick. Dragging moves this object to the pointer, but never farther than MaxRadius
 * from where it started. The offset, divided by MaxRadius, is sent to two CrossInput axes, so each
 * axis runs from -1 to 1. Releasing the drag snaps the object back and sets both axes to zero.
 */
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchPad : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public float MaxRadius;
	private Vector2 touchOrigin;
	
	// Use this for initialization
	private void Start()
	{
	    this.touchOrigin = new Vector2(this.transform.position.x, this.transform.position.y);
        // Scales the radius by screen width against a 1280 baseline; for example, 100 on a
        // 1920-wide screen becomes 150.
        this.MaxRadius *=(float) Screen.width / 1280f;
    }
	
	
	// Update is called once per frame
	private void Update()
	{
	}

	public void OnDrag(PointerEventData data)
	{
	    Vector2 currentPos = data.position;
	    Vector2 directionRaw = data.position - this.touchOrigin;

	    if (directionRaw.magnitude < this.MaxRadius)
	    {
	        transform.position = data.position;
	    }
	    else
	    {
	        // Beyond the circle, the offset is rebuilt at the same angle with length MaxRadius, so
	        // the knob sits on the rim.
	        float angle = Mathf.Atan2(currentPos.y - this.touchOrigin.y, currentPos.x - this.touchOrigin.x);
	        directionRaw.x = this.MaxRadius * Mathf.Cos(angle);
	        directionRaw.y = this.MaxRadius * Mathf.Sin(angle);
	        transform.position = this.touchOrigin + directionRaw;
	    }
	    // For example, an offset of (75, 0) with MaxRadius 150 gives 0.5 and 0.
	    float directionVerticalNorm = directionRaw.x / this.MaxRadius;
		float directionHorizontalNorm = directionRaw.y / this.MaxRadius;
		CrossInput.SetAxis(StringTable.GetText271(), directionVerticalNorm);
		CrossInput.SetAxis(StringTable.GetText272(), directionHorizontalNorm);
	}
	
	
	public void OnEndDrag(PointerEventData data)
	{
        this.transform.position = this.touchOrigin;
	    CrossInput.SetAxis(StringTable.GetText272(), 0);
	    CrossInput.SetAxis(StringTable.GetText271(), 0);
	}
}
