// Stand-in for Unity's Animator: parameters and a current and next state by name, which the host may set; no clips are played.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string m_Name;
		internal string m_Tag;
		internal float m_NormalizedTime;

		// Compares with the state's name, or its full path ("Base Layer.Name").
		public bool IsName(string name)
		{
			if (m_Name == null || name == null)
				return false;
			return name == m_Name || name == "Base Layer." + m_Name || (m_Name.Contains(".") && name == m_Name.Substring(m_Name.LastIndexOf('.') + 1));
		}

		public float normalizedTime
		{
			get { return m_NormalizedTime; }
		}

		public int tagHash
		{
			get { return Animator.StringToHash(m_Tag ?? ""); }
		}
	}

	public struct AnimatorTransitionInfo
	{
		internal float m_NormalizedTime;

		public float normalizedTime
		{
			get { return m_NormalizedTime; }
		}
	}

	public class Animator : Behaviour
	{
		[NonSerialized]
		Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
		[NonSerialized]
		AnimatorStateInfo m_Current;
		[NonSerialized]
		AnimatorStateInfo m_Next;

		// Host only: sets the state the controller is in (a name or "Layer.Name" path), the state it is
		// blending to (null for none), how far the current state has played, and the current state's tag.
		public void SetState(string current, string next = null, float normalizedTime = 0f, string tag = null)
		{
			m_Current = new AnimatorStateInfo { m_Name = current, m_Tag = tag, m_NormalizedTime = normalizedTime };
			m_Next = new AnimatorStateInfo { m_Name = next };
		}

		// No root motion is taken from clips here.
		public Vector3 velocity
		{
			get { return Vector3.zero; }
		}

		public Vector3 angularVelocity
		{
			get { return Vector3.zero; }
		}

		// Unity's hash of a name: the CRC-32 of its UTF-8 bytes.
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}

		public void SetFloat(string name, float value)
		{
			m_Parameters[StringToHash(name)] = value;
		}

		public void SetInteger(string name, int value)
		{
			m_Parameters[StringToHash(name)] = value;
		}

		public int GetInteger(string name)
		{
			return m_Parameters.TryGetValue(StringToHash(name), out object v) && v is int i ? i : 0;
		}

		public void SetBool(string name, bool value)
		{
			m_Parameters[StringToHash(name)] = value;
		}

		public bool GetBool(string name)
		{
			return m_Parameters.TryGetValue(StringToHash(name), out object v) && v is bool b && b;
		}

		// A trigger stays set until a transition would consume it; no transitions run here.
		public void SetTrigger(string name)
		{
			m_Parameters[StringToHash(name)] = true;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return m_Current;
		}

		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
		{
			return m_Next;
		}

		// While a next state is set the blend is taken to be halfway; otherwise there is no transition (0).
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex)
		{
			return new AnimatorTransitionInfo { m_NormalizedTime = m_Next.m_Name != null ? 0.5f : 0f };
		}
	}
}
