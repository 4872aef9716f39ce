/*
 * Shows a smoothed frames-per-second reading in a UI text every frame, and offers public toggles
 * for the shadow light and for ImposterManager's update flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugOverlay : MonoBehaviour
{
	public Light ShadowLight;
	public Text FpsText;
	public GameObject FpsPanel;

	// Use this for initialization
	void Awake()
	{
		FpsPanel.SetActive(true);
	}

	// Use this for initialization
	void Start()
	{
		Application.targetFrameRate = 500;
	}
	float deltaTime = 0.0f;
	// Update is called once per frame
	void Update()
	{

		// Exponential moving average that moves 10% toward each new frame time: 0.02 s stored and
		// a 0.03 s frame give 0.021 s, about 47.6 fps.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0}", fps);
		FpsText.text = text;
	}

	public void ToggleShadows()
	{
		if (ShadowLight.shadows == LightShadows.None)
		{
			ShadowLight.shadows = LightShadows.Soft;
		}
		else
		{
			ShadowLight.shadows = LightShadows.None;
		}
		ImposterManager.Instance.UseShadows = true;
	}

	public void ToggleImposters()
	{
		ImposterManager.Instance.UpdateEnabled = !ImposterManager.Instance.UpdateEnabled;
	}



}
