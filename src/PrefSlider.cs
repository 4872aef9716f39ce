/*
 * Loads a stored PlayerPrefs float into the Slider on Start, then writes every later change back
 * under PrefKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefSlider : PrefUI
{
	public float DefaultSliderValue = -1f;

	private Slider sliderControl;

	private void Start()
	{
		sliderControl = GetComponent<Slider>();
		// A DefaultSliderValue of -1 falls back to the slider's own value.
		sliderControl.value = PlayerPrefs.GetFloat(PrefKey, (DefaultSliderValue == -1f) ? sliderControl.value : DefaultSliderValue);
		sliderControl.onValueChanged.AddListener(OnSliderChangeValue);
	}

	private void OnSliderChangeValue(float newValue)
	{
		PlayerPrefs.SetFloat(PrefKey, newValue);
	}
}
