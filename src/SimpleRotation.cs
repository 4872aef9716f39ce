using UnityEngine;

public class SimpleRotation : MonoBehaviour
{

	public float RotationSpeed;

	// Update is called once per frame
	void Update()
	{
		// The angle comes from total elapsed time, so RotationSpeed is degrees per second.
		transform.localRotation = Quaternion.Euler(0, 0, RotationSpeed * Time.time);
	}
}
