// Stand-in for Unity's Random: the same xorshift128 generator, seedable with InitState.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static uint s0;
		static uint s1;
		static uint s2;
		static uint s3;

		// Seeded from the clock at start, as Unity's; InitState makes a run repeatable.
		static Random()
		{
			InitState(Environment.TickCount);
		}

		public static void InitState(int seed)
		{
			s0 = (uint)seed;
			s1 = s0 * 1812433253u + 1u;
			s2 = s1 * 1812433253u + 1u;
			s3 = s2 * 1812433253u + 1u;
		}

		static uint Next()
		{
			uint t = s0 ^ (s0 << 11);
			s0 = s1;
			s1 = s2;
			s2 = s3;
			s3 = s3 ^ (s3 >> 19) ^ (t ^ (t >> 8));
			return s3;
		}

		static float NextFloat()
		{
			return (Next() & 0x007FFFFF) * (1f / 8388607f);
		}

		// 0..1, both ends included.
		public static float value
		{
			get { return NextFloat(); }
		}

		// min..max, both ends included.
		public static float Range(float min, float max)
		{
			float t = NextFloat();
			return min * t + (1f - t) * max;
		}

		// min..max-1; when max < min, max+1..min; min when they are equal.
		public static int Range(int min, int max)
		{
			if (min < max)
			{
				return (int)(min + Next() % (uint)(max - min));
			}
			if (min > max)
			{
				return (int)(min - Next() % (uint)(min - max));
			}
			return min;
		}

		// A point on the sphere of radius 1, evenly spread.
		public static Vector3 onUnitSphere
		{
			get
			{
				float z = Range(-1f, 1f);
				float angle = Range(0f, 2f * Mathf.PI);
				float r = (float)Math.Sqrt(1f - z * z);
				return new Vector3(r * (float)Math.Cos(angle), r * (float)Math.Sin(angle), z);
			}
		}

		// A point in the ball of radius 1, evenly spread.
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 direction = onUnitSphere;
				return direction * (float)Math.Pow(NextFloat(), 1.0 / 3.0);
			}
		}
	}
}
