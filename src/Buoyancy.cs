using UnityEngine;

/// <summary>
/// Floats the Rigidbody above it on the water: under WaterLevel.CurrentWaterLevel it pushes up
/// with twice the body's weight times volume, up to a metre deep, so volume 1 floats half a metre
/// under and 0.05 sinks. Start finds the body again (Breakable calls it after a break).
/// </summary>
public class Buoyancy : MonoBehaviour
{
	public float volume = 1f;

	Rigidbody body;

	public void Start()
	{
		body = GetComponentInParent<Rigidbody>();
	}

	void FixedUpdate()
	{
		if (!body)
			return;
		float depth = WaterLevel.CurrentWaterLevel - transform.position.y;
		if (depth > 0f)
			body.AddForceAtPosition(-Physics.gravity * body.mass * volume * 2f * Mathf.Clamp01(depth), transform.position);
	}
}
