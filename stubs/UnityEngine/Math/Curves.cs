// Stand-in for Unity's AnimationCurve, Keyframe, Gradient and WrapMode: curves evaluated on their keys.
using System;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		ClampForever = 8
	}

	public struct Keyframe
	{
		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
			inTangent = 0f;
			outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}

		public float time { get; }

		public float value { get; }

		// Slopes (value per unit of time) on the left and right of the key.
		public float inTangent { get; }

		public float outTangent { get; }
	}

	public class AnimationCurve
	{
		Keyframe[] m_Keys;

		public AnimationCurve()
		{
			m_Keys = new Keyframe[0];
		}

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		// A copy of the keys, in time order.
		public Keyframe[] keys
		{
			get { return (Keyframe[])m_Keys.Clone(); }
			set
			{
				Keyframe[] sorted = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
				Array.Sort(sorted, (a, b) => a.time.CompareTo(b.time));
				m_Keys = sorted;
			}
		}

		public int length
		{
			get { return m_Keys.Length; }
		}

		public Keyframe this[int index]
		{
			get { return m_Keys[index]; }
		}

		// Hermite interpolation on the keys' tangents; before the first key and after the last the
		// curve holds their values. An infinite tangent makes a step. No keys give 0.
		public float Evaluate(float time)
		{
			int count = m_Keys.Length;
			if (count == 0)
			{
				return 0f;
			}
			if (time <= m_Keys[0].time)
			{
				return m_Keys[0].value;
			}
			if (time >= m_Keys[count - 1].time)
			{
				return m_Keys[count - 1].value;
			}
			int i = 0;
			while (i < count - 2 && time >= m_Keys[i + 1].time)
			{
				i++;
			}
			Keyframe k0 = m_Keys[i];
			Keyframe k1 = m_Keys[i + 1];
			float dt = k1.time - k0.time;
			if (dt <= 0f)
			{
				return k1.value;
			}
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
			{
				return k0.value;
			}
			float t = (time - k0.time) / dt;
			float t2 = t * t;
			float t3 = t2 * t;
			float m0 = k0.outTangent * dt;
			float m1 = k1.inTangent * dt;
			float h00 = 2f * t3 - 3f * t2 + 1f;
			float h10 = t3 - 2f * t2 + t;
			float h01 = -2f * t3 + 3f * t2;
			float h11 = t3 - t2;
			return h00 * k0.value + h10 * m0 + h01 * k1.value + h11 * m1;
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color col, float time)
		{
			color = col;
			this.time = time;
		}
	}

	public struct GradientAlphaKey
	{
		public float alpha;
		public float time;

		public GradientAlphaKey(float alpha, float time)
		{
			this.alpha = alpha;
			this.time = time;
		}
	}

	// Blends linearly between its keys: colour from the colour keys, alpha from the alpha keys.
	public class Gradient
	{
		GradientColorKey[] m_ColorKeys;
		GradientAlphaKey[] m_AlphaKeys;

		// White and opaque throughout, as a new Unity gradient.
		public Gradient()
		{
			m_ColorKeys = new[] { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
			m_AlphaKeys = new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
		}

		// The keys are kept in time order.
		public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
		{
			GradientColorKey[] colors = colorKeys == null ? new GradientColorKey[0] : (GradientColorKey[])colorKeys.Clone();
			Array.Sort(colors, (a, b) => a.time.CompareTo(b.time));
			GradientAlphaKey[] alphas = alphaKeys == null ? new GradientAlphaKey[0] : (GradientAlphaKey[])alphaKeys.Clone();
			Array.Sort(alphas, (a, b) => a.time.CompareTo(b.time));
			m_ColorKeys = colors;
			m_AlphaKeys = alphas;
		}

		public Color Evaluate(float time)
		{
			Color color = Color.white;
			int count = m_ColorKeys.Length;
			if (count > 0)
			{
				int i = Segment(count, k => m_ColorKeys[k].time, time, out float t);
				color = Color.Lerp(m_ColorKeys[i].color, m_ColorKeys[Math.Min(i + 1, count - 1)].color, t);
			}
			float alpha = 1f;
			count = m_AlphaKeys.Length;
			if (count > 0)
			{
				int i = Segment(count, k => m_AlphaKeys[k].time, time, out float t);
				alpha = Mathf.Lerp(m_AlphaKeys[i].alpha, m_AlphaKeys[Math.Min(i + 1, count - 1)].alpha, t);
			}
			color.a = alpha;
			return color;
		}

		// The last key at or before the time, and how far the time is on to the next; the ends hold.
		static int Segment(int count, Func<int, float> timeOf, float time, out float t)
		{
			int i = 0;
			while (i < count - 1 && time >= timeOf(i + 1))
			{
				i++;
			}
			t = i < count - 1 && time > timeOf(i) ? (time - timeOf(i)) / (timeOf(i + 1) - timeOf(i)) : 0f;
			return i;
		}
	}
}
