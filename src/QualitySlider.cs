/*
 * Drives the quality level from a Slider and saves it in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class QualitySlider : MonoBehaviour
{
  void Start()
  {
    GetComponent<Slider>().onValueChanged.AddListener(OnQualityChanged);
    // Set after adding the listener, so a changed value applies the saved level.
    GetComponent<Slider>().value = PlayerPrefs.GetInt("Quality", QualitySettings.GetQualityLevel());
  }

  public void OnQualityChanged(float to)
  {
    QualitySettings.SetQualityLevel((int)to);
    PlayerPrefs.SetInt("Quality", (int)to);
    PlayerPrefs.Save();
  }
}
