/*
 * Copies StartWaterLevel into the static CurrentWaterLevel each time the component is enabled.
 */
using UnityEngine;

public class WaterLevel : MonoBehaviour
{
	public static float CurrentWaterLevel;

	public float StartWaterLevel;

	public AnimationCurve WaveHeightCurve;

	public void OnEnable()
	{
		CurrentWaterLevel = StartWaterLevel;
	}
}
