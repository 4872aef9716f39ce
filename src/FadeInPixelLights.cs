/*
 * Each frame, including in edit mode, dims a Light toward zero as the main camera moves away.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FadeInPixelLights : MonoBehaviour
{
	public float fadeStartDistance = 70.0f;
	public float fadeRange = 10.0f;
	public float maxIntensity = 1.0f;
	
	Light thisLight;
	float thisDistance;
	float thisIntensity = 1.0f;
	
	
	void Awake()
	{
		thisLight = gameObject.GetComponent<Light>();
	}
	
	
	void Update()
	{
		thisDistance = (transform.position - Camera.main.transform.position).magnitude;
		// With start 70 and range 10, distance 65 gives 0.5; 60 or nearer gives 1; 70 or farther
		// gives 0.
		thisIntensity = Mathf.Clamp01((fadeStartDistance - thisDistance)/fadeRange);
		
		thisLight.intensity = maxIntensity*thisIntensity;
	}
}
