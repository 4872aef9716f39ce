// Stand-in for Unity's vector types: Vector2, Vector3 and Vector4, written plainly.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Value-type float vectors of 2, 3 and 4 components with indexers, arithmetic operators and
	/// component-wise Equals; the implicit conversions between sizes drop the last component or add
	/// a zero one. Vector3 does the geometry: normalising gives zero below a length of 1e-5, plus
	/// dot and cross products, projection, unsigned angles, clamped Lerp, Slerp and SmoothDamp.
	/// SmoothDamp reads Time.deltaTime unless a step is passed, and it writes the velocity back
	/// through its ref argument. Vector3 and Vector4 == compares within a length of 1e-5, but
	/// Equals compares exact components, so two vectors can be == and still not Equals.
	/// </summary>
	public struct Vector2 : IEquatable<Vector2>
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return x;
					case 1: return y;
					default: throw new IndexOutOfRangeException("Invalid Vector2 index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: x = value; break;
					case 1: y = value; break;
					default: throw new IndexOutOfRangeException("Invalid Vector2 index!");
				}
			}
		}

		public static Vector2 zero
		{
			get { return new Vector2(0f, 0f); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y; }
		}

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public bool Equals(Vector2 other)
		{
			return x.Equals(other.x) && y.Equals(other.y);
		}

		public override bool Equals(object other)
		{
			return other is Vector2 && Equals((Vector2)other);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3 : IEquatable<Vector3>
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return x;
					case 1: return y;
					case 2: return z;
					default: throw new IndexOutOfRangeException("Invalid Vector3 index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: x = value; break;
					case 1: y = value; break;
					case 2: z = value; break;
					default: throw new IndexOutOfRangeException("Invalid Vector3 index!");
				}
			}
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 down
		{
			get { return new Vector3(0f, -1f, 0f); }
		}

		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		// Zero for a vector shorter than 1e-5, as Unity's.
		public Vector3 normalized
		{
			get { return Normalize(this); }
		}

		public void Normalize()
		{
			this = Normalize(this);
		}

		static Vector3 Normalize(Vector3 value)
		{
			float mag = value.magnitude;
			if (mag > 1E-05f)
			{
				return value / mag;
			}
			return zero;
		}

		public static float Dot(Vector3 lhs, Vector3 rhs)
		{
			return lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z;
		}

		public static Vector3 Cross(Vector3 lhs, Vector3 rhs)
		{
			return new Vector3(lhs.y * rhs.z - lhs.z * rhs.y, lhs.z * rhs.x - lhs.x * rhs.z, lhs.x * rhs.y - lhs.y * rhs.x);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		// Turns the direction along the arc between a and b and moves the length linearly.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float lengthA = a.magnitude;
			float lengthB = b.magnitude;
			if (lengthA < 1E-06f || lengthB < 1E-06f)
			{
				return Lerp(a, b, t);
			}
			Vector3 dirA = a / lengthA;
			Vector3 dirB = b / lengthB;
			float dot = Mathf.Clamp(Dot(dirA, dirB), -1f, 1f);
			float length = lengthA + (lengthB - lengthA) * t;
			if (dot > 0.9999f)
			{
				return Lerp(dirA, dirB, t).normalized * length;
			}
			Vector3 side;
			if (dot < -0.9999f)
			{
				// Opposite directions: any axis at right angles to a will do.
				side = Cross(dirA, Math.Abs(dirA.x) < 0.9f ? right : up).normalized;
			}
			else
			{
				side = (dirB - dirA * dot).normalized;
			}
			float angle = (float)Math.Acos(dot) * t;
			return (dirA * (float)Math.Cos(angle) + side * (float)Math.Sin(angle)) * length;
		}

		public static Vector3 Project(Vector3 vector, Vector3 onNormal)
		{
			float sqrMag = Dot(onNormal, onNormal);
			if (sqrMag < Mathf.Epsilon)
			{
				return zero;
			}
			return onNormal * Dot(vector, onNormal) / sqrMag;
		}

		// Unsigned angle in degrees, 0..180.
		public static float Angle(Vector3 from, Vector3 to)
		{
			float denominator = (float)Math.Sqrt(from.sqrMagnitude * to.sqrMagnitude);
			if (denominator < 1E-15f)
			{
				return 0f;
			}
			float dot = Mathf.Clamp(Dot(from, to) / denominator, -1f, 1f);
			return (float)Math.Acos(dot) * Mathf.Rad2Deg;
		}

		public static Vector3 ClampMagnitude(Vector3 vector, float maxLength)
		{
			if (vector.sqrMagnitude > maxLength * maxLength)
			{
				return vector.normalized * maxLength;
			}
			return vector;
		}

		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime, float maxSpeed)
		{
			return SmoothDamp(current, target, ref currentVelocity, smoothTime, maxSpeed, Time.deltaTime);
		}

		// Mathf.SmoothDamp on the whole vector, as Unity computes it.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			smoothTime = Mathf.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			Vector3 change = current - target;
			Vector3 originalTo = target;
			float maxChange = maxSpeed * smoothTime;
			float sqrMag = change.sqrMagnitude;
			if (sqrMag > maxChange * maxChange)
			{
				change = change / (float)Math.Sqrt(sqrMag) * maxChange;
			}
			target = current - change;
			Vector3 temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			Vector3 output = target + (change + temp) * exp;
			if (Dot(originalTo - current, output - originalTo) > 0f)
			{
				output = originalTo;
				currentVelocity = (output - originalTo) / deltaTime;
			}
			return output;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		// Approximate, as Unity's: equal when the difference is shorter than 1e-5.
		public static bool operator ==(Vector3 lhs, Vector3 rhs)
		{
			return (lhs - rhs).sqrMagnitude < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 lhs, Vector3 rhs)
		{
			return !(lhs == rhs);
		}

		public bool Equals(Vector3 other)
		{
			return x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 && Equals((Vector3)other);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector4 : IEquatable<Vector4>
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector4 Scale(Vector4 a, Vector4 b)
		{
			return new Vector4(a.x * b.x, a.y * b.y, a.z * b.z, a.w * b.w);
		}

		public static Vector4 Lerp(Vector4 a, Vector4 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector4(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
		}

		public static Vector4 operator +(Vector4 a, Vector4 b)
		{
			return new Vector4(a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w);
		}

		public static Vector4 operator -(Vector4 a, Vector4 b)
		{
			return new Vector4(a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w);
		}

		public static Vector4 operator *(Vector4 a, float d)
		{
			return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
		}

		public static Vector4 operator *(float d, Vector4 a)
		{
			return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
		}

		// Approximate, as Unity's: equal when the difference is shorter than 1e-5.
		public static bool operator ==(Vector4 lhs, Vector4 rhs)
		{
			Vector4 d = lhs - rhs;
			return d.x * d.x + d.y * d.y + d.z * d.z + d.w * d.w < 9.99999944E-11f;
		}

		public static bool operator !=(Vector4 lhs, Vector4 rhs)
		{
			return !(lhs == rhs);
		}

		public static implicit operator Vector4(Vector3 v)
		{
			return new Vector4(v.x, v.y, v.z, 0f);
		}

		public static implicit operator Vector3(Vector4 v)
		{
			return new Vector3(v.x, v.y, v.z);
		}

		public bool Equals(Vector4 other)
		{
			return x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
		}

		public override bool Equals(object other)
		{
			return other is Vector4 && Equals((Vector4)other);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}
}
