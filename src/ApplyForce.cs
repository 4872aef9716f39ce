 /*
  * Pushes the parent Rigidbody forward every physics step with a mass-independent acceleration.
  */
 using UnityEngine;

public class ApplyForce : MonoBehaviour 
{
	private Rigidbody parent;
	public float ForceMagnitude;
	
	void Start()
	{
		parent = GetComponentInParent<Rigidbody>();
	}

	void FixedUpdate()
	{
		parent.AddForce(parent.transform.forward * ForceMagnitude, ForceMode.Acceleration);
	}	
}
