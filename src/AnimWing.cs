/*
 * Relays integer signals to a parent Aircraft or HeliCar, eases the wing's local yaw toward zero
 * for about a second after the rotor stops, and plays sound clips looked up by name.
 */
using UnityEngine;
using System.Reflection;
using App.Strings;

public class AnimWing : MonoBehaviour {
	public Transform wingTransform;

	[System.Serializable]
	public class WingSoundClip{
		public string ClipName;
		public AudioClip Sound;
		// Set by the WingFlappers: whether the clip's wing is opening.
		public bool IsOpening;
	}
	public WingSoundClip[] clips;

	float time = 1f;

	bool resetBomb;



	Vector3 v3;
	[Obfuscation( Exclude = true )]
	public void SetWings (int s) {
		// Only 1 aborts; every other value reloads.
		if (s == 1)
			this.GetComponentInParent<Aircraft> ().AbortWings ();
		else
			this.GetComponentInParent<Aircraft> ().ReloadWings ();
	}

	[Obfuscation( Exclude = true )]
	public void resetkanat (int i) {
		Debug.Log (StringTable.GetText154 () + i);
		if (i == 1) {
			this.GetComponentInParent<HeliCar> ().SetRotorRunning (true);
		}		
		else
		{
			this.GetComponentInParent<HeliCar> ().SetRotorRunning (false);
			// Starting the timed easing that LateUpdate runs.
			resetBomb = transform;
			time = 1f;
		}
	}
	public void LateUpdate () {
		if (resetBomb) {
			v3 = wingTransform.localEulerAngles;
			// Each frame closes deltaTime × 5 of the remaining angle, so at 60 fps about 8% per
			// frame.
			v3.y = Mathf.Lerp (v3.y, 0, Time.deltaTime * 5);
			wingTransform.localEulerAngles = v3;
			time -= Time.deltaTime;
			if (time < 0)
				resetBomb = false;
		}
	}

	public void PlayClipByName (string s) {
		// Every clip with a matching name plays, so duplicate names sound together; no match plays
		// nothing.
		foreach (WingSoundClip c in clips)
			if (c.ClipName == s)
				AssetManager.PlayClip (c.Sound, transform.position);
	}

}
