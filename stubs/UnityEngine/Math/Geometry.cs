// Stand-in for Unity's geometry values: Rect, Bounds, Ray, Plane, RaycastHit and LayerMask, written plainly.
using System;

namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMin
		{
			get { return x; }
		}

		public float yMin
		{
			get { return y; }
		}

		public float xMax
		{
			get { return x + width; }
		}

		public float yMax
		{
			get { return y + height; }
		}

		// Left and top edges are inside, right and bottom edges are not, as in Unity.
		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}
	}

	// An axis-aligned box.
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_Center = center;
			m_Extents = size * 0.5f;
		}

		public Vector3 center
		{
			get { return m_Center; }
		}

		public Vector3 extents
		{
			get { return m_Extents; }
		}

		public Vector3 min
		{
			get { return m_Center - m_Extents; }
		}

		public Vector3 max
		{
			get { return m_Center + m_Extents; }
		}

		void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		public void Encapsulate(Vector3 point)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			SetMinMax(
				new Vector3(Math.Min(lo.x, point.x), Math.Min(lo.y, point.y), Math.Min(lo.z, point.z)),
				new Vector3(Math.Max(hi.x, point.x), Math.Max(hi.y, point.y), Math.Max(hi.z, point.z)));
		}

		public void Encapsulate(Bounds bounds)
		{
			Encapsulate(bounds.min);
			Encapsulate(bounds.max);
		}

		// Boxes that touch intersect.
		public bool Intersects(Bounds bounds)
		{
			Vector3 lo = min;
			Vector3 hi = max;
			Vector3 otherLo = bounds.min;
			Vector3 otherHi = bounds.max;
			return lo.x <= otherHi.x && hi.x >= otherLo.x && lo.y <= otherHi.y && hi.y >= otherLo.y && lo.z <= otherHi.z && hi.z >= otherLo.z;
		}
	}

	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;

		// The direction is kept normalized, as in Unity.
		public Ray(Vector3 origin, Vector3 direction)
		{
			m_Origin = origin;
			m_Direction = direction.normalized;
		}

		public Vector3 origin
		{
			get { return m_Origin; }
		}

		public Vector3 direction
		{
			get { return m_Direction; }
		}
	}

	// The points p with Dot(normal, p) + distance == 0.
	public struct Plane
	{
		Vector3 m_Normal;
		float m_Distance;

		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			m_Normal = inNormal.normalized;
			m_Distance = -Vector3.Dot(m_Normal, inPoint);
		}

		public Plane(Vector3 inNormal, float d)
		{
			m_Normal = inNormal.normalized;
			m_Distance = d;
		}

		public Vector3 normal
		{
			get { return m_Normal; }
		}

		public float distance
		{
			get { return m_Distance; }
		}

		// Positive on the side the normal points to.
		public float GetDistanceToPoint(Vector3 point)
		{
			return Vector3.Dot(m_Normal, point) + m_Distance;
		}
	}

	// Filled by the physics stand-in when a cast hits a collider.
	public struct RaycastHit
	{
		public Vector3 point { get; set; }

		public Vector3 normal { get; set; }

		public float distance { get; set; }

		public Collider collider { get; internal set; }

		// The hit body's transform when the collider has one, else the collider's, as in Unity.
		public Transform transform { get; internal set; }
	}

	public struct LayerMask
	{
		int m_Mask;

		public int value
		{
			get { return m_Mask; }
		}

		public static implicit operator int(LayerMask mask)
		{
			return mask.m_Mask;
		}

		public static implicit operator LayerMask(int intVal)
		{
			LayerMask mask;
			mask.m_Mask = intVal;
			return mask;
		}

		static readonly string[] LayerNames = BuiltInLayerNames();

		static string[] BuiltInLayerNames()
		{
			string[] names = new string[32];
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
			names[5] = "UI";
			return names;
		}

		// -1 when no layer has the name.
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName))
			{
				return -1;
			}
			for (int i = 0; i < LayerNames.Length; i++)
			{
				if (LayerNames[i] == layerName)
				{
					return i;
				}
			}
			return -1;
		}

		// Names that are not layers add nothing.
		public static int GetMask(params string[] layerNames)
		{
			if (layerNames == null)
			{
				throw new ArgumentNullException("layerNames");
			}
			int mask = 0;
			foreach (string layerName in layerNames)
			{
				int layer = NameToLayer(layerName);
				if (layer != -1)
				{
					mask |= 1 << layer;
				}
			}
			return mask;
		}

		// Host only: names a user layer (8..31), as a project's tag manager would; null unnames it.
		public static void SetLayerName(int layer, string name)
		{
			if (layer < 0 || layer >= LayerNames.Length)
			{
				throw new ArgumentOutOfRangeException("layer");
			}
			LayerNames[layer] = string.IsNullOrEmpty(name) ? null : name;
		}
	}
}
