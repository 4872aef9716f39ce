/*
 * Spins the object about its Y axis at RotationSpeed degrees per second.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public float RotationSpeed = 15f;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.Rotate(0f, Time.deltaTime * RotationSpeed, 0f);
	}
}
