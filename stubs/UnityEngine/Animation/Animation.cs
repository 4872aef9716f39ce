// Stand-in for Unity's legacy Animation: its clip's state (speed, time, wrap mode) and whether it plays; the loop runs a playing clip's time, nothing is posed.
using System;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		// In seconds; the host sets it as a scene's clip holds it.
		public float length { get; set; }
	}

	public sealed class AnimationState
	{
		internal bool m_Playing;

		internal AnimationState(string name)
		{
			this.name = name;
		}

		public string name { get; }

		public float speed { get; set; } = 1f;

		public float normalizedTime { get; set; }

		public WrapMode wrapMode { get; set; } = WrapMode.Default;
	}

	public sealed class Animation : Behaviour
	{
		AnimationClip m_Clip;
		[NonSerialized]
		AnimationState m_State;

		// The default clip; the host sets it as a scene file would.
		public AnimationClip clip
		{
			get { return m_Clip; }
			set
			{
				m_Clip = value;
				m_State = null;
			}
		}

		// The state of the clip of that name, or null when the component has no such clip.
		public AnimationState this[string name]
		{
			get { return State(name); }
		}

		public AnimationClip GetClip(string name)
		{
			return State(name) != null ? m_Clip : null;
		}

		public bool Play()
		{
			return m_Clip != null && Play(m_Clip.name);
		}

		public bool Play(string animation)
		{
			AnimationState state = State(animation);
			if (state == null)
				return false;
			state.m_Playing = true;
			return true;
		}

		public void Stop(string name)
		{
			AnimationState state = State(name);
			if (state != null)
				state.m_Playing = false;
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = State(name);
			return state != null && state.m_Playing && isActiveAndEnabled;
		}

		// Each frame: a playing clip's time runs by speed over its length; with ClampForever it runs on past
		// the ends, with any other wrap mode the clip stops at the end it runs to.
		internal void Advance(float dt)
		{
			if (m_State == null || !m_State.m_Playing)
				return;
			float time = m_State.normalizedTime + m_State.speed * dt / Mathf.Max(m_Clip.length, 1E-06f);
			if (m_State.wrapMode != WrapMode.ClampForever && (time < 0f || time > 1f))
			{
				time = Mathf.Clamp01(time);
				m_State.m_Playing = false;
			}
			m_State.normalizedTime = time;
		}

		AnimationState State(string name)
		{
			if (m_Clip == null || m_Clip.name != name)
				return null;
			return m_State ?? (m_State = new AnimationState(name));
		}
	}
}
