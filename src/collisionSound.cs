/*
 * Plays bump or crash sounds from impacts: ProcessCollision adds the relative velocities of
 * qualifying contacts to accumulatedImpact, and Update periodically takes and clears that total
 * and picks a clip by its magnitude.
 */
using UnityEngine;
using UnityEngine.Audio;
using System.Collections;
using System;
using App.Strings;

public class collisionSound : MonoBehaviour
{
	private AudioSource audioSource;
	private float nextSampleTime;
	private float sampleInterval = 0.1f;
	private float sampleJitter = 0.4f;
	private Vector3 accumulatedImpact;
	private Vector3 sampledImpact;
	public AudioMixer OutputMixer;
	public float QuietSpeedThreshold = 20f;
	public float LoudSpeedThreshold = 100f;
	public AudioClip[] BumpClips;
	public AudioClip[] CrashClips;

	private void Start()
	{
		audioSource = base.gameObject.AddComponent<AudioSource>();
		audioSource.loop = false;
		audioSource.clip = BumpClips[UnityEngine.Random.Range(0, BumpClips.Length)];
		audioSource.volume = 1f;
		audioSource.spatialBlend = 0.8f;
	}

	private void Update()
	{
		audioSource.outputAudioMixerGroup = OutputMixer.FindMatchingGroups(StringTable.liwk())[0];
		bool flag = Time.time - nextSampleTime >= sampleInterval;
		if (flag)
		{
			sampledImpact = accumulatedImpact;
			accumulatedImpact = Vector3.zero;
			// Given the check above, the next sample comes 0.1 × (1 + r) seconds later, with r in
			// -0.4..0.4, so after 0.06 to 0.14 seconds.
			nextSampleTime = Time.time + sampleInterval * UnityEngine.Random.Range(-sampleJitter, sampleJitter);
		}
		else
		{
			// Non-sampling frames read zero, so a sound starts only when a sample is taken.
			sampledImpact = Vector3.zero;
		}
		float magnitude = sampledImpact.magnitude;
		bool flag2 = magnitude > QuietSpeedThreshold && magnitude < LoudSpeedThreshold;
		if (flag2)
		{
			// With thresholds 20 and 100, a magnitude of 60 gives 0.4 + 40/80 = 0.9.
			audioSource.volume = 0.4f + (magnitude - QuietSpeedThreshold) / (LoudSpeedThreshold - QuietSpeedThreshold);
			audioSource.clip = BumpClips[UnityEngine.Random.Range(0, BumpClips.Length)];
			audioSource.Play();
		}
		else
		{
			// A magnitude exactly equal to either threshold plays nothing.
			bool flag3 = magnitude > LoudSpeedThreshold;
			if (flag3)
			{
				audioSource.volume = 1f;
				audioSource.clip = CrashClips[UnityEngine.Random.Range(0, CrashClips.Length)];
				audioSource.Play();
			}
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		ProcessCollision(collision);
	}

	private void ProcessCollision(Collision collision)
	{
		Vector3 vector = Vector3.zero;
		IEnumerator enumerator = collision.contacts.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				ContactPoint contactPoint = (ContactPoint)enumerator.Current;
				Collider otherCollider = contactPoint.otherCollider;
				Collider thisCollider = contactPoint.thisCollider;
				// Contacts against this object's own Rigidbody are skipped, as are those with a
				// WheelCollider on either side.
				bool flag = otherCollider == null || otherCollider.attachedRigidbody != base.GetComponent<Rigidbody>();
				if (flag)
				{
					bool flag2 = otherCollider.GetType() != typeof(WheelCollider) && thisCollider.GetType() != typeof(WheelCollider);
					if (flag2)
					{
						// The vector holds the collision's relative velocity for this contact.
						vector = collision.relativeVelocity;
						// Each qualifying contact adds the whole collision's relative velocity in
						// local axes, so three such contacts add it three times.
						accumulatedImpact += base.transform.InverseTransformDirection(vector);
					}
				}
			}
		}
		finally
		{
			bool flag3 = enumerator as IDisposable != null;
			if (flag3)
			{
				(enumerator as IDisposable).Dispose();
			}
		}
	}
}
