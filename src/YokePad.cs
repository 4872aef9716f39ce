/*
 * Turns a UI drag into a virtual joystick: the knob follows the pointer within a square of
 * DragLimit around DragOrigin, tilts with the horizontal offset, and writes two axes to
 * CrossInput. Releasing recentres the horizontal axis and, when ResetVertical is set, the vertical
 * one too.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using App.Strings;

public class YokePad : MonoBehaviour, IDragHandler, IEndDragHandler
{
	public float DragLimit;
	public Vector2 DragOrigin;
	Vector3 eulerAngles;
	public float DeadZone;
	public bool ResetVertical;
	bool dragLimitScaled;

	void OnEnable ()
	{
		// Scales the limit from a 1280-pixel-wide reference, so 100 becomes 150 on a 1920-wide
		// screen. Only the first enable scales it, so repeated enables don't compound it.
		if (!dragLimitScaled) {
			DragLimit *= (float)Screen.width / 1280;
			dragLimitScaled = true;
		}
		StartCoroutine (SetCenterPos ());
	}

	IEnumerator SetCenterPos ()
	{
		// DragOrigin is read only after two frame ends rather than immediately on enable.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();
		DragOrigin = new Vector2 (transform.position.x, transform.position.y);
		Debug.Log (StringTable.GetText273() + DragOrigin);
	}

	void Update ()
	{
	}

	// Drag the object
	public void OnDrag (PointerEventData eventData)
	{
		Vector2 newTouch = eventData.position;
		Vector2 diffVector = eventData.position - DragOrigin;

		float diffX = Mathf.Clamp (diffVector.x, -DragLimit, DragLimit);
		float diffY = Mathf.Clamp (diffVector.y, -DragLimit, DragLimit);

		diffVector.x = DragOrigin.x + diffX;
		diffVector.y = DragOrigin.y + diffY;

		transform.position = diffVector;

		// Both run from -1 to 1; with DragLimit 150 and an offset of 75, r is 0.5 and the knob
		// tilts to -5 degrees.
		float r = diffX / DragLimit;
		float t = diffY / DragLimit;

		eulerAngles = transform.localEulerAngles;
		eulerAngles.z = r * -10;
		transform.localEulerAngles = eulerAngles;

		if (DeadZone != 0) {
			if (Mathf.Abs (r) < DeadZone)
				r = 0;
			else {
				// Rescales the part beyond the dead zone back to 0..1: DeadZone 0.2 and r 0.6 give
				// (0.6 - 0.2) / 0.8 = 0.5. Only the horizontal axis gets a dead zone.
				r = (Mathf.Abs (r) - DeadZone) * (1 / (1 - DeadZone)) * Mathf.Sign (r);
			}
		}
		CrossInput.SetAxis (StringTable.GetText271(), r);
		CrossInput.SetAxis (StringTable.lisl(), t);
	}

	public void OnEndDrag (PointerEventData eventData)
	{
		// eulerAngles is reused here to hold a position, not angles.
		eulerAngles = transform.position;
		eulerAngles.x = DragOrigin.x;
		if (ResetVertical) {
			CrossInput.SetAxis (StringTable.lisl(), 0);
			eulerAngles.y = DragOrigin.y;
		}
		transform.position = eulerAngles;
		CrossInput.SetAxis (StringTable.GetText271(), 0);
		eulerAngles = transform.localEulerAngles;
		eulerAngles.z = 0;
		transform.localEulerAngles = eulerAngles;
	}
}
