/*
 * Turns an object into a loose physics body when broken: it detaches from its parent, gets a
 * rigidbody weighted by BreakMass, plays a sound and notifies each BreakListener on the same
 * object.
 */
using UnityEngine;
using App.Strings;

public class Breakable : MonoBehaviour
{

	public int BreakMass;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	internal void BreakHierarchy ()
	{
		// Includes this object's own Breakable, so the whole active subtree breaks.
		Breakable[] array_object = GetComponentsInChildren<Breakable> ();
		foreach (Breakable child in array_object) {
			child.Break ();
		}
	}

	public void Break ()
	{
		transform.parent = null;
		if (!gameObject.GetComponent<Rigidbody> ())
			gameObject.AddComponent<Rigidbody> ();

		gameObject.GetComponent<Rigidbody> ().mass = BreakMass;
		Destroy (this);
		if (GetComponent<Buoyancy> ())
			GetComponent<Buoyancy> ().Start ();
		AssetManager.PlayAudio (StringTable.livq (), default(Vector3));
		BreakListener[] listeners = gameObject.GetComponents<BreakListener> ();
		foreach (BreakListener listener in listeners)
			listener.OnBreakScore ();
	}
}
