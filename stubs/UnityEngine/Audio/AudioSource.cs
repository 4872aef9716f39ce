// Stand-in for Unity's AudioSource, AudioClip and AudioListener: play state kept by the clip's length in the loop's time, and a record of the clips played; nothing sounds.
using System;
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		int m_Samples;
		int m_Frequency;

		AudioClip()
		{
		}

		// Seconds: samples over frequency.
		public float length
		{
			get { return m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f; }
		}

		// Unity's way to make a clip in code; the host uses it to make the clips a scene would hold.
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, m_Samples = lengthSamples, m_Frequency = frequency };
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static bool pause { get; set; }

		internal static void Reset()
		{
			pause = false;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		// Host only: every clip that Play, PlayOneShot or PlayClipAtPoint started, in order.
		public static readonly List<AudioClip> PlayedClips = new List<AudioClip>();

		[NonSerialized]
		bool m_Playing, m_Awake;
		[NonSerialized]
		float m_StartTime, m_StartOffset, m_Position, m_OneShotEnd = float.NegativeInfinity;

		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public float pitch { get; set; } = 1f;

		public bool loop { get; set; }

		public bool mute { get; set; }

		public bool playOnAwake { get; set; } = true;

		public float spatialBlend { get; set; }

		public float dopplerLevel { get; set; } = 1f;

		public float minDistance { get; set; } = 1f;

		public float maxDistance { get; set; } = 500f;

		public AudioMixerGroup outputAudioMixerGroup { get; set; }

		internal static void Reset()
		{
			PlayedClips.Clear();
		}

		static float Now
		{
			get { return Time.realtimeSinceStartup; }
		}

		float Length
		{
			get { return clip != null ? clip.length : 0f; }
		}

		// Seconds into the clip: advances with the loop's time at the source's pitch while playing.
		public float time
		{
			get
			{
				if (!m_Playing)
					return m_Position;
				float t = m_StartOffset + (Now - m_StartTime) * Mathf.Abs(pitch);
				if (loop && Length > 0f)
					return t % Length;
				return t < Length ? t : 0f;
			}
			set
			{
				m_Position = value;
				m_StartOffset = value;
				m_StartTime = Now;
			}
		}

		// True while the clip plays (a looping one until stopped) or a one-shot has not yet ended.
		public bool isPlaying
		{
			get
			{
				if (m_Playing && (loop || pitch == 0f || m_StartOffset + (Now - m_StartTime) * Mathf.Abs(pitch) < Length))
					return true;
				return Now < m_OneShotEnd;
			}
		}

		public void Play()
		{
			if (clip == null)
				return;
			m_Playing = true;
			m_StartOffset = m_Position;
			m_StartTime = Now;
			PlayedClips.Add(clip);
		}

		public void Stop()
		{
			m_Playing = false;
			m_Position = 0f;
			m_OneShotEnd = float.NegativeInfinity;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (clip == null)
				return;
			float end = pitch == 0f ? float.PositiveInfinity : Now + clip.length / Mathf.Abs(pitch);
			m_OneShotEnd = Mathf.Max(m_OneShotEnd, end);
			PlayedClips.Add(clip);
		}

		// As Unity does: a temporary object with a source plays the clip there and is destroyed when it ends.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
		{
			if (clip == null)
				return;
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.spatialBlend = 1f;
			source.volume = volume;
			source.Play();
			Destroy(go, clip.length * (Time.timeScale < 0.01f ? 0.01f : Time.timeScale));
		}

		// playOnAwake: the source plays when it becomes active and enabled; it stops when it no longer is.
		internal override void OnActivated()
		{
			if (m_Awake || !enabled)
				return;
			m_Awake = true;
			if (playOnAwake && !isPlaying)
				Play();
		}

		internal override void OnDeactivated()
		{
			m_Awake = false;
			Stop();
		}

		internal override void OnEnabledChanged()
		{
			if (m_GameObject == null || !m_GameObject.activeInHierarchy)
				return;
			if (enabled)
				OnActivated();
			else
				OnDeactivated();
		}
	}
}
