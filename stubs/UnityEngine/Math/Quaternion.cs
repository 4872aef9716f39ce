// Stand-in for Unity's Quaternion: rotations with Unity's conventions (left-handed, Euler Z then X then Y).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Quaternion : IEquatable<Quaternion>
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		// Degrees, each in 0..360: x about right, y about up, z about forward.
		public Vector3 eulerAngles
		{
			get { return ToEuler(this); }
			set { this = Euler(value); }
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float mag = axis.magnitude;
			if (mag < 1E-06f)
			{
				return identity;
			}
			double half = angle * Mathf.Deg2Rad * 0.5;
			float s = (float)Math.Sin(half) / mag;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		// Rotates z degrees about forward, then x about right, then y about up.
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Mathf.Deg2Rad * 0.5;
			double hy = y * Mathf.Deg2Rad * 0.5;
			double hz = z * Mathf.Deg2Rad * 0.5;
			double sx = Math.Sin(hx), cx = Math.Cos(hx);
			double sy = Math.Sin(hy), cy = Math.Cos(hy);
			double sz = Math.Sin(hz), cz = Math.Cos(hz);
			// The product Y * X * Z written out.
			return new Quaternion(
				(float)(cy * sx * cz + sy * cx * sz),
				(float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz),
				(float)(cy * cx * cz + sy * sx * sz));
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		static Vector3 ToEuler(Quaternion q)
		{
			double qx = q.x, qy = q.y, qz = q.z, qw = q.w;
			double norm = qx * qx + qy * qy + qz * qz + qw * qw;
			if (norm < 1E-12)
			{
				return Vector3.zero;
			}
			double s = 2.0 / norm;
			// Entries of the rotation matrix that the angles are read from.
			double m00 = 1.0 - s * (qy * qy + qz * qz);
			double m02 = s * (qx * qz + qw * qy);
			double m10 = s * (qx * qy + qw * qz);
			double m11 = 1.0 - s * (qx * qx + qz * qz);
			double m12 = s * (qy * qz - qw * qx);
			double m20 = s * (qx * qz - qw * qy);
			double m22 = 1.0 - s * (qx * qx + qy * qy);
			double ex, ey, ez;
			double sinX = -m12;
			if (sinX >= 0.999999)
			{
				ex = Math.PI / 2;
				ey = Math.Atan2(-m20, m00);
				ez = 0.0;
			}
			else if (sinX <= -0.999999)
			{
				ex = -Math.PI / 2;
				ey = Math.Atan2(-m20, m00);
				ez = 0.0;
			}
			else
			{
				ex = Math.Asin(sinX);
				ey = Math.Atan2(m02, m22);
				ez = Math.Atan2(m10, m11);
			}
			return new Vector3(Wrap360(ex), Wrap360(ey), Wrap360(ez));
		}

		static float Wrap360(double radians)
		{
			double degrees = radians * (180.0 / Math.PI);
			degrees %= 360.0;
			if (degrees < 0.0)
			{
				degrees += 360.0;
			}
			float result = (float)degrees;
			return result >= 360f ? 0f : result;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			return LookRotation(forward, Vector3.up);
		}

		// Turns forward (0,0,1) onto forward and up (0,1,0) as near upwards as it can go.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Vector3 zAxis = forward.normalized;
			if (zAxis.sqrMagnitude < 1E-10f)
			{
				// Unity also returns identity for a zero forward vector, but it logs "Look
				// rotation viewing vector is zero" to the console. This stub returns identity
				// without logging anything.
				return identity;
			}
			Vector3 xAxis = Vector3.Cross(upwards, zAxis);
			if (xAxis.sqrMagnitude < 1E-10f)
			{
				// forward and upwards are parallel: the shortest turn onto forward.
				return FromToRotation(Vector3.forward, zAxis);
			}
			xAxis = xAxis.normalized;
			Vector3 yAxis = Vector3.Cross(zAxis, xAxis);
			return FromAxes(xAxis, yAxis, zAxis);
		}

		// The rotation whose matrix has the given columns (an orthonormal basis).
		static Quaternion FromAxes(Vector3 c0, Vector3 c1, Vector3 c2)
		{
			double m00 = c0.x, m10 = c0.y, m20 = c0.z;
			double m01 = c1.x, m11 = c1.y, m21 = c1.z;
			double m02 = c2.x, m12 = c2.y, m22 = c2.z;
			double trace = m00 + m11 + m22;
			double qx, qy, qz, qw;
			if (trace > 0.0)
			{
				double s = Math.Sqrt(trace + 1.0) * 2.0;
				qw = 0.25 * s;
				qx = (m21 - m12) / s;
				qy = (m02 - m20) / s;
				qz = (m10 - m01) / s;
			}
			else if (m00 > m11 && m00 > m22)
			{
				double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
				qw = (m21 - m12) / s;
				qx = 0.25 * s;
				qy = (m01 + m10) / s;
				qz = (m02 + m20) / s;
			}
			else if (m11 > m22)
			{
				double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
				qw = (m02 - m20) / s;
				qx = (m01 + m10) / s;
				qy = 0.25 * s;
				qz = (m12 + m21) / s;
			}
			else
			{
				double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
				qw = (m10 - m01) / s;
				qx = (m02 + m20) / s;
				qy = (m12 + m21) / s;
				qz = 0.25 * s;
			}
			return Normalize(new Quaternion((float)qx, (float)qy, (float)qz, (float)qw));
		}

		// The shortest rotation that turns fromDirection onto toDirection.
		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 from = fromDirection.normalized;
			Vector3 to = toDirection.normalized;
			if (from.sqrMagnitude < 1E-10f || to.sqrMagnitude < 1E-10f)
			{
				return identity;
			}
			float dot = Vector3.Dot(from, to);
			if (dot < -0.999999f)
			{
				// Opposite: half a turn about any axis at right angles to from.
				Vector3 axis = Vector3.Cross(Math.Abs(from.x) < 0.9f ? Vector3.right : Vector3.up, from).normalized;
				return new Quaternion(axis.x, axis.y, axis.z, 0f);
			}
			Vector3 c = Vector3.Cross(from, to);
			return Normalize(new Quaternion(c.x, c.y, c.z, 1f + dot));
		}

		// The conjugate, as Unity's: the inverse of a unit quaternion.
		public static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
		}

		static float Dot(Quaternion a, Quaternion b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		// Normalized linear blend along the shorter way, t clamped to 0..1.
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float sign = Dot(a, b) < 0f ? -1f : 1f;
			float u = 1f - t;
			return Normalize(new Quaternion(
				a.x * u + b.x * t * sign,
				a.y * u + b.y * t * sign,
				a.z * u + b.z * t * sign,
				a.w * u + b.w * t * sign));
		}

		static Quaternion Normalize(Quaternion q)
		{
			float mag = (float)Math.Sqrt(Dot(q, q));
			if (mag < Mathf.Epsilon)
			{
				return identity;
			}
			return new Quaternion(q.x / mag, q.y / mag, q.z / mag, q.w / mag);
		}

		// lhs * rhs rotates by rhs first, then by lhs.
		public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
		{
			return new Quaternion(
				lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
				lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
				lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
				lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			float x2 = rotation.x * 2f;
			float y2 = rotation.y * 2f;
			float z2 = rotation.z * 2f;
			float xx = rotation.x * x2;
			float yy = rotation.y * y2;
			float zz = rotation.z * z2;
			float xy = rotation.x * y2;
			float xz = rotation.x * z2;
			float yz = rotation.y * z2;
			float wx = rotation.w * x2;
			float wy = rotation.w * y2;
			float wz = rotation.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * point.x + (xy - wz) * point.y + (xz + wy) * point.z,
				(xy + wz) * point.x + (1f - (xx + zz)) * point.y + (yz - wx) * point.z,
				(xz - wy) * point.x + (yz + wx) * point.y + (1f - (xx + yy)) * point.z);
		}

		// Approximate, as Unity's: the same rotation written with the same sign.
		public static bool operator ==(Quaternion lhs, Quaternion rhs)
		{
			return Dot(lhs, rhs) > 0.999999f;
		}

		public static bool operator !=(Quaternion lhs, Quaternion rhs)
		{
			return !(lhs == rhs);
		}

		public bool Equals(Quaternion other)
		{
			return x.Equals(other.x) && y.Equals(other.y) && z.Equals(other.z) && w.Equals(other.w);
		}

		public override bool Equals(object other)
		{
			return other is Quaternion && Equals((Quaternion)other);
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
