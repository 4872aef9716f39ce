/*
 * Shakes the main camera by making this object its parent and jittering that parent each
 * LateUpdate by an amount that shrinks over time.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public static CameraShake Instance;

	void Start()
	{
		Instance = this;
		SetShake(0.5f);
	}

	public float ShakeAmount = 0;

	void Update()
	{

	}

	void LateUpdate()
	{

		if (ShakeAmount > 0)
		{
			transform.position += Random.insideUnitSphere * ShakeAmount * Time.deltaTime * 10.0f;
			// Falls 1.5 per second, so the starting 0.5 ends after about a third of a second.
			ShakeAmount -= Time.deltaTime * 1.5f;
		}
	}

	public static void SetShake(float value)
	{
		if (!Instance)
		{
			return;
		}

		if (Camera.main.transform.parent != Instance.transform)
		{
			foreach (Transform trns in Instance.transform)
			{
				trns.parent = Instance.transform.parent;
			}

			Instance.transform.position = Camera.main.transform.position;

			Instance.transform.parent = Camera.main.transform.parent;
			Camera.main.transform.parent = Instance.transform;
		}

		Instance.ShakeAmount = value;
	}
}
