/*
 * Holds the PlayerPrefs key used by the slider and toggle bindings.
 */
using UnityEngine;

public class PrefUI : MonoBehaviour
{
	public string PrefKey;
}
