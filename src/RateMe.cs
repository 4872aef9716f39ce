/*
 * Opens the rating URL from StringTable.RateUrl with StorePath appended when the object is
 * clicked.
 */
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;

public class RateMe : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
	public string StorePath;

	public void OnPointerClick(PointerEventData eventData)
	{
		Application.OpenURL(StringTable.RateUrl() + StorePath);
	}
}
