using UnityEngine;

[RequireComponent(typeof(Wing))]
[AddComponentMenu("UnityFS/Dynamics/Prop Wash")]
public class PropWash : AircraftAttachment {
	// one flag per wing section, assigned in the inspector
	public bool[] WashSamples;
	
	// engine to emulate wash effect
	public Engine SourceEngine;
	
	public float WashThreshold = 0.01f;
	
	// calculates total wash vector
	public Vector3 GetWashOrigin () {
		Vector3 effectVector = Vector3.zero;
		
		// wheter or not an engine is set
		if (SourceEngine != null) {
			// Returns zero when no engine is assigned, so callers get no wash.
			effectVector = SourceEngine.washVector;
		}
		
		return effectVector;
	}
	
	public void  OnDrawGizmos () {
		UpdateArray();
	}
	
	// this makes sure there's always an array size defined matching the wings size
	private void UpdateArray () {
		Wing wing = (Wing)gameObject.GetComponent(typeof(Wing));
		
		if (wing != null) {
			// Any section count change discards all existing flags, resetting them to false.
			if (WashSamples == null || wing.sections != WashSamples.Length) {
				WashSamples = new bool[wing.sections];
			}
		}
	}
}
