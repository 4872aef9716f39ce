/*
 * Destroys its GameObject once Lifetime seconds of frame time have accumulated.
 */
using UnityEngine;

public class destroyAfter : MonoBehaviour
{
	public float Lifetime = 5f;
	private float elapsed = 0.0f;

	void Update()
	{
		elapsed += Time.deltaTime;
		if (Lifetime <= elapsed)
			Destroy(gameObject);
	}
}
