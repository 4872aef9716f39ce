/*
 * Builds a list of app links from Apps by cloning the first child as a template, filling each
 * clone's icon and name, and attaching a click handler that opens a URL made from the link and the
 * escaped product name.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using App.Strings;

public class apppanel : MonoBehaviour
{
	public PanelItem[] Apps;

	// Use this for initialization
	void Start ()
	{
		// With no entries the whole parent panel is removed.
		if (Apps.Length == 0) {
			Destroy (transform.parent.gameObject);
			return;
		}
		Transform template = transform.GetChild (0);
		foreach (PanelItem a in Apps) {
			GameObject newObj = Instantiate (template.gameObject);
			newObj.transform.position = template.position;
			newObj.transform.parent = template.parent;
			newObj.transform.localScale = template.localScale;

			newObj.GetComponentInChildren<Image> ().sprite = a.appIcon;
			newObj.GetComponentInChildren<Text> ().text = a.appName;
			newObj.AddComponent<apppanelhelper> ().link = a.link;
		}
		// The template itself goes once every clone exists.
		Destroy (template.gameObject);
	}

	[Serializable]
	public struct PanelItem
	{
		public string appName;
		public Sprite appIcon;
		public string link;
	}
}

public class apppanelhelper : MonoBehaviour, IPointerClickHandler
{
	public string link;

	public void OnPointerClick (PointerEventData eventData)
	{
		Application.OpenURL (StringTable.liur() + link + StringTable.livo() + WWW.EscapeURL (Application.productName) + StringTable.livp());
	}
}
