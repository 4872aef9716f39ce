/*
 * On a collision with impulse above 5000, each contacted collider holding a Breakable is broken,
 * then detached with a Rigidbody so it falls freely.
 */
using UnityEngine;
using App.Strings;

public class Crash : MonoBehaviour {

	public GameObject[] Fragments;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void DetachAndAddRigidbodies (){
		foreach(GameObject the in Fragments){
			the.transform.parent = null;
			the.AddComponent<Rigidbody>();
		}
	}
	public void DetachAndEnsureRigidbody (GameObject tut){
		tut.transform.parent = null;
		// Skips adding when a Rigidbody already exists, such as on a second hit.
		if(!tut.GetComponent<Rigidbody>())
		{
			tut.AddComponent<Rigidbody>();
		}
	}
	public void OnCollisionEnter(Collision c){
		foreach (ContactPoint contact in c.contacts) {
			// The impulse belongs to the whole collision, so every contact passes or none does.
			if(c.impulse.magnitude > 5000)
			{
				Breakable brek;
				if(brek = contact.thisCollider.GetComponent<Breakable>()){
					brek.BreakHierarchy();
					print(StringTable.livs());
					DetachAndEnsureRigidbody(contact.thisCollider.gameObject);
				}
			}	
		}
	}
}
