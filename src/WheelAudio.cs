/*
 * Fades a looping clip in with the wheel collider's spin. Start adds a silent looping source, and
 * each frame Update sets its volume from rpm while the wheel is enabled and grounded, and to zero
 * otherwise.
 */
using UnityEngine;


[AddComponentMenu("UnityFS/External/Wheel Audio")]
[RequireComponent(typeof(WheelCollider))] 
public class WheelAudio : MonoBehaviour {

	public AudioClip LoopClip;
	public float MaxRpm = 1000f;
	public float VolumeScale 	= 0.25f;
	AudioSource wheelAudio;
	WheelCollider wheel;

	void Start() {
		
		if ( null != LoopClip ) {
			wheelAudio 		 = gameObject.AddComponent<AudioSource>();
			wheelAudio.clip  = LoopClip;
			wheelAudio.loop  = true;
			wheelAudio.volume= 0;
			wheelAudio.Play();
			wheelAudio.dopplerLevel = 0;
		}
		wheel = gameObject.GetComponent<WheelCollider>();
		
	}

	void Update() {
		
		if ( null != wheel && null != wheelAudio ) {
			if ( wheel.enabled && wheel.isGrounded ) {
				// Example: 500 rpm with MaxRpm 1000 and VolumeScale 0.25 gives 0.125, and the
				// clamp below turns negative rpm into silence.
				float rpm = wheel.rpm / MaxRpm * VolumeScale;
				rpm = Mathf.Clamp(rpm, 0, 1);
				wheelAudio.volume = rpm;
			} else {
				wheelAudio.volume = 0;
			}
		}
	}
}
