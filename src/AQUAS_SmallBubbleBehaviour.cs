using UnityEngine;

/// <summary>
/// A bubble that rises at a jittered speed and removes itself above DestroyHeight.
/// </summary>
[AddComponentMenu("AQUAS/Small Bubble Behaviour")]
public class AQUAS_SmallBubbleBehaviour : MonoBehaviour {

	public float RiseSpeed;
	public float DestroyHeight;
	public GameObject WaterSurface;
	/// <summary>
	/// Set once in Start to a value within plus or minus 75% of RiseSpeed, so the actual speed runs
	/// from 25% to 175% of it.
	/// </summary>
	private float Offset;

	// Use this for initialization
	void Start () {
		//Add a random range for the offset value
		Offset = Random.Range(-RiseSpeed * 0.75f, RiseSpeed * 0.75f);
	}
	
	// Update is called once per frame
	void Update () {
		//Translate the bubble up-wards
		transform.Translate(Vector3.up * Time.deltaTime * (RiseSpeed + Offset), Space.World);
		//Destroy once it reaches the destroy height
		if (WaterSurface.transform.position.y > DestroyHeight || transform.position.y > DestroyHeight)
		{
			// This also fires when the surface object is above DestroyHeight, so WaterSurface must
			// be assigned or Update throws.
			Destroy(gameObject);
		}
	}
}
