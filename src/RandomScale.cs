/*
 * Grows the object's Y scale from 0.1 at one unit per second up to a random height between
 * MinScale.y and MaxScale.y.
 */
using UnityEngine;

public class RandomScale : MonoBehaviour
{
	public Vector3 MinScale = Vector3.one;

	public Vector3 MaxScale = Vector3.one;

	private float randomScaleToReach;

	private Vector3 startScale = new Vector3(1f, 0.1f, 1f);

	private void Start()
	{
		randomScaleToReach = Random.Range(MinScale.y, MaxScale.y);
		base.transform.localScale = startScale;
	}

	private void Update()
	{
		if (startScale.y < randomScaleToReach)
		{
			startScale.y += Time.deltaTime;
			base.transform.localScale = startScale;
		}
		else
		{
			// Removes only this component, so the reached scale stays.
			Object.Destroy(this);
		}
	}
}
