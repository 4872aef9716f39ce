/*
 * Drives a looping wind clip from the rigidbody's speed. Start adds a silent looping source with
 * no Doppler shift, and each frame Update maps the speed to both volume and pitch.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/External/Wind Audio")]
[RequireComponent(typeof(Rigidbody))] 
public class WindAudio : MonoBehaviour {

	public AudioClip WindClip;
	public float MaxSpeed = 100;
	public float VolumeScale 	= 0.5f;
	public float MinPitch 	= 0.5f;
	public float MaxPitch 	= 1.5f;
	AudioSource windAudio;
	Rigidbody body;

	void Start() {
		
		if ( null != WindClip ) {
			windAudio 		 = gameObject.AddComponent<AudioSource>();
			windAudio.clip   = WindClip;
			windAudio.loop   = true;
			windAudio.volume = 0;
			windAudio.Play();
			windAudio.dopplerLevel = 0;
		}
		body = gameObject.GetComponent<Rigidbody>();
		
	}

	void Update() {
		
		if ( null != body && null != windAudio ) {
			float volume 	= body.velocity.magnitude / MaxSpeed * VolumeScale;
			volume 			= Mathf.Clamp(volume, 0, 1);
			windAudio.volume= volume;
			// Pitch rises linearly from MinPitch: at speed 50 with MaxSpeed 100 and the default
			// pitches, it is 0.5 + 0.5 × 1 = 1.0, and the clamp caps it above MaxSpeed.
			float pitch 	= MinPitch + ( body.velocity.magnitude / MaxSpeed * ( MaxPitch - MinPitch));
			pitch 			= Mathf.Clamp(pitch, MinPitch, MaxPitch);
			windAudio.pitch = pitch;
		}
		
	}
}
