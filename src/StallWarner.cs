/*
 * Loops a warning sound while the wing's angle of attack, in degrees, is at or above
 * StallThreshold, and stops it once below. Update does nothing unless Start created the audio
 * source, which happens only when a clip is assigned.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/External/Stall Warner")]
[RequireComponent (typeof (Wing))]
public class StallWarner : MonoBehaviour {
	
	public float StallThreshold = 12f;
	
	private Wing wing;
	
	public AudioClip StallWarningSound;
	private AudioSource mySFXClip;
	
	private Rigidbody myRigidbody;
	
	void Start () {
		myRigidbody = transform.root.gameObject.GetComponent<Rigidbody>();
		
		wing = GetComponent<Wing>();
		
		if ( null != StallWarningSound ){
			mySFXClip = gameObject.AddComponent<AudioSource>();
			mySFXClip.clip = StallWarningSound;
			mySFXClip.loop = true;
			mySFXClip.volume = 1.0f;
			mySFXClip.dopplerLevel = 0;
		}
		
	}

	void Update () {
		if (null != wing && null != mySFXClip) {
			if (wing.aoADeg >= StallThreshold) {
				if (false == mySFXClip.isPlaying) {
					// Only starting needs speed above 0.1; a playing sound stops by angle alone.
					if (myRigidbody.velocity.magnitude > 0.1f)
					{
					mySFXClip.Play();
					}
				}
			} else if (mySFXClip.isPlaying) {
				mySFXClip.Stop();
			}
			
			
		}	
	}
}
