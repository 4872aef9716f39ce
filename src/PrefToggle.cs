/*
 * Syncs a Toggle with a PlayerPrefs int stored as 1 or 0, saving to disk on each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefToggle : PrefUI
{
	public bool DefaultOn;

	private Toggle toggle;

	private void Start()
	{
		// An empty key removes this component and leaves the toggle unbound.
		if (PrefKey == string.Empty)
		{
			Object.Destroy(this);
			return;
		}
		toggle = GetComponent<Toggle>();
		toggle.isOn = PlayerPrefs.GetInt(PrefKey, DefaultOn ? 1 : 0) == 1;
		toggle.onValueChanged.AddListener(OntoggleChangeValue);
	}

	private void OntoggleChangeValue(bool newValue)
	{
		PlayerPrefs.SetInt(PrefKey, newValue ? 1 : 0);
		PlayerPrefs.Save();
	}
}
