/*
 * Drives a light bar and siren: while Flashing is set, Update steps a 12-step pattern alternating
 * the two light groups and keeps the siren unmuted and playing; when cleared, it mutes the siren,
 * picks another random clip and turns all lights off.
 */
using UnityEngine;

public class PoliceLightsoo : MonoBehaviour {
	public bool Flashing = true;
	public float FlashSpeed = 20.0f;
 	public AudioSource SirenSource;
 	public AudioClip[] SirenClips;
 	
	private float powerUp = 0.0f;
	private int i = 0;
 	public Light[] PrimaryLights;
	public Light[] SecondaryLights;
 	
	void Awake () {
		if (SirenClips.Length > 0) {
			SirenSource.clip = SirenClips [Random.Range (0, SirenClips.Length)];
			SirenSource.Play ();
		}
	}

	void Update () {
		if (Flashing == false) {
			if (!SirenSource.mute) {
				if (SirenClips.Length > 0)
					SirenSource.clip = SirenClips [Random.Range (0, SirenClips.Length)];
				SirenSource.mute = true;
			}
			
			foreach (Light l1 in PrimaryLights)
				l1.enabled = false;
			foreach (Light l2 in SecondaryLights)
				l2.enabled = false;
				
			return;
				
		}

		// powerUp falls from 1 to 0 at FlashSpeed per second, so at 20 each step lasts 0.05 s;
		// starting at 0 makes the first frame jump to step 1.
		powerUp = Mathf.MoveTowards (powerUp, 0, Time.deltaTime * FlashSpeed);
		if (powerUp == 0) {
			i++;
			if (i > 12) {
				i = 1;
			}
		powerUp = 1;
		}

		if (SirenSource) {
			SirenSource.mute = false;
			if (!SirenSource.isPlaying)
				SirenSource.Play ();
		}

		if (i == 1 || i == 3) {
			foreach (Light l1 in PrimaryLights)
				l1.enabled = true;
			foreach (Light l2 in SecondaryLights)
				l2.enabled = false;
		}
		if (i == 5 || i == 7) {
			foreach (Light l2 in SecondaryLights)
				l2.enabled = true;
			foreach (Light l1 in PrimaryLights)
				l1.enabled = false;
		}

		// Steps 9 to 12 match no branch, so step 8's all-off state holds as a pause before
		// repeating.
		if (i == 2 || i == 4 || i == 6 || i == 8)	{
			foreach (Light l3 in SecondaryLights)
				l3.enabled = false;
			foreach (Light l3 in PrimaryLights)
				l3.enabled = false;
		}
	}
}
