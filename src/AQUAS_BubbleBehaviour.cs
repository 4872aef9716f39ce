/*
 * Moves the bubble upward each frame, spawns a trail of small bubbles one per frame until a random
 * count is reached, and destroys itself once it or ReferenceObject rises above DestroyHeight.
 * Before each spawn the method writes scale, speed, height and surface onto the prefab's own
 * small-bubble component, so every Instantiate copy starts with those values.
 */
using UnityEngine;

#pragma warning disable 414

[AddComponentMenu ("AQUAS/Bubble Behaviour")]
public class AQUAS_BubbleBehaviour : MonoBehaviour {

	public float DestroyHeight;
	public float RiseSpeed;
	public GameObject BubblePrefab;
	public GameObject ReferenceObject;
	private int PopCount;
	private int PopCountTarget;
	
	private AQUAS_SmallBubbleBehaviour smallBubbleBehavior;

	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes 30, so the target is 20 to 29; because Update checks with
		// <=, a target of 20 yields 21 small bubbles.
		PopCountTarget = Random.Range(20, 30);
		PopCount = 0;
		// Read from the prefab, not from a spawned instance, so its fields act as the template for
		// later copies.
		smallBubbleBehavior = BubblePrefab.GetComponent<AQUAS_SmallBubbleBehaviour>();

	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.up*Time.deltaTime*RiseSpeed);
				if(PopCount <= PopCountTarget)
	{
		smallBubbleMaker();
	}
		
		if(ReferenceObject.transform.position.y > DestroyHeight || transform.position.y > DestroyHeight) 
		{
				Destroy(gameObject);
		}
		
	}
	void smallBubbleMaker()
	{
			BubblePrefab.transform.localScale = transform.localScale*Random.Range(.05f,.2f);
			smallBubbleBehavior.RiseSpeed = RiseSpeed*.5f;
			smallBubbleBehavior.DestroyHeight = DestroyHeight;
			smallBubbleBehavior.WaterSurface = ReferenceObject;
			// Offsets the copy up to 0.1 sideways and 0.01 to 1 below the bubble.
			Instantiate(BubblePrefab, new Vector3(transform.position.x + Random.Range(-0.1f, 0.1f), transform.position.y - Random.Range(0.01f, 1.00f), transform.position.z + Random.Range(-0.1f, 0.1f)), Quaternion.identity);
			PopCount = PopCount + 1;
	}
}
