/*
 * Converts UI drags into two axis values sent to CrossInput each LateUpdate, which then eases them
 * back to zero; static DragActive flags an ongoing drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using App.Strings;

public class EdyOrbitHelper : MonoBehaviour, IDragHandler, IEndDragHandler, IEventSystemHandler, IBeginDragHandler {
	
	public static bool DragActive;
	
	private float accum = 1;
	
	private string mouseX = StringTable.GetText151(); private string mouseY = StringTable.GetText150();
	
	float rx;
	float ry;
	bool useAxis;
	
	private void Start(){
		// Sensitivity per pixel scales with screen width: 0.03 at 1280 px, 0.015 at 2560 px.
		accum = 1280f / Screen.width  * 0.03f;
	}
	
	private void LateUpdate(){
		CrossInput.SetAxis(mouseX, rx);
		CrossInput.SetAxis(mouseY, ry);
		// At 60 fps each frame keeps about 82% of the value.
		rx = Mathf.Lerp (rx, 0, Time.deltaTime * 11);
		ry = Mathf.Lerp (ry, 0, Time.deltaTime * 11);
		return;
	}
	Vector2 pre;
	public void OnBeginDrag(PointerEventData eventData){
		pre = eventData.position;
		useAxis = true;
		DragActive = true;
	}
	public void OnDrag(PointerEventData eventData){
		if(useAxis){
			rx += (eventData.position.x - pre.x) * accum;
			ry += (eventData.position.y - pre.y) * accum;
			pre = eventData.position;
		}
		return;
	}
	public void OnEndDrag(PointerEventData eventData){	
		DragActive = false;
	}
}
