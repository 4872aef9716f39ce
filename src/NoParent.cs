using UnityEngine;

public class NoParent : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Detaches in Start so the object keeps its world placement but no longer follows the
		// parent.
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
