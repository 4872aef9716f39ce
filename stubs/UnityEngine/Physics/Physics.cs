// Stand-in for Unity's Physics: gravity, the fixed step that moves bodies and sends trigger messages, raycasts and overlaps on collider bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		// Unity's values: every layer but "Ignore Raycast" (2), and every layer.
		internal const int DefaultRaycastLayers = -5;
		internal const int AllLayers = -1;

		static readonly Vector3 s_DefaultGravity = new Vector3(0f, -9.81f, 0f);
		static Vector3 s_Gravity = s_DefaultGravity;
		// Bit j of s_IgnoredLayers[i]: layers i and j do not meet.
		static readonly int[] s_IgnoredLayers = new int[32];
		// The trigger pairs that overlapped at the last step, each with the collider of lower instance id first.
		static HashSet<(Collider, Collider)> s_TriggerPairs = new HashSet<(Collider, Collider)>();

		public static Vector3 gravity
		{
			get { return s_Gravity; }
			set { s_Gravity = value; }
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (layer1 < 0 || layer1 > 31 || layer2 < 0 || layer2 > 31)
				throw new ArgumentException("layer numbers must be between 0 and 31");
			if (ignore)
			{
				s_IgnoredLayers[layer1] |= 1 << layer2;
				s_IgnoredLayers[layer2] |= 1 << layer1;
			}
			else
			{
				s_IgnoredLayers[layer1] &= ~(1 << layer2);
				s_IgnoredLayers[layer2] &= ~(1 << layer1);
			}
		}

		internal static bool IgnoresLayers(int layer1, int layer2)
		{
			return (s_IgnoredLayers[layer1 & 31] & (1 << (layer2 & 31))) != 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(origin, direction, maxDistance, c => InMask(c, layerMask), out hitInfo);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		// The colliders whose bounds meet the world box around the oriented box.
		public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation, int layerMask = AllLayers)
		{
			Vector3 size = halfExtents * 2f;
			Bounds box = new Bounds(center, Vector3.zero);
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = new Vector3((i & 1) != 0 ? halfExtents.x : -halfExtents.x, (i & 2) != 0 ? halfExtents.y : -halfExtents.y, (i & 4) != 0 ? halfExtents.z : -halfExtents.z);
				box.Encapsulate(center + orientation * corner);
			}
			return Shapes().Where(c => InMask(c, layerMask) && c.WorldBounds().Intersects(box)).ToArray();
		}

		static bool InMask(Collider c, int layerMask)
		{
			return (layerMask & (1 << c.gameObject.layer)) != 0;
		}

		// The enabled colliders of active objects that are shapes (wheels are not).
		static List<Collider> Shapes()
		{
			return Runtime.AllObjects(typeof(Collider), false).Cast<Collider>().Where(c => c.IsLive && !(c is WheelCollider)).ToList();
		}

		// The nearest collider that accept takes whose bounds the ray enters within maxDistance; a
		// collider whose bounds hold the origin is not hit, as a ray from inside a shape is not.
		internal static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, Func<Collider, bool> accept, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float length = direction.magnitude;
			if (length < 1E-07f || maxDistance < 0f)
				return false;
			direction /= length;
			bool found = false;
			float nearest = maxDistance;
			foreach (Collider c in Shapes())
			{
				if (!accept(c))
					continue;
				Bounds b = c.WorldBounds();
				float distance;
				int axis;
				if (!EnterBox(b, origin, direction, out distance, out axis) || distance > nearest || (found && distance == nearest))
					continue;
				found = true;
				nearest = distance;
				Vector3 normal = Vector3.zero;
				normal[axis] = direction[axis] > 0f ? -1f : 1f;
				Rigidbody body = c.attachedRigidbody;
				hitInfo = new RaycastHit
				{
					point = origin + direction * distance,
					normal = normal,
					distance = distance,
					collider = c,
					transform = body != null ? body.transform : c.transform
				};
			}
			return found;
		}

		// Where the ray (unit direction) enters the box from outside, and the axis of the face it crosses.
		static bool EnterBox(Bounds b, Vector3 origin, Vector3 direction, out float distance, out int axis)
		{
			Vector3 lo = b.min;
			Vector3 hi = b.max;
			double tEnter = double.NegativeInfinity;
			double tExit = double.PositiveInfinity;
			distance = 0f;
			axis = 0;
			for (int a = 0; a < 3; a++)
			{
				double o = origin[a];
				double d = direction[a];
				if (Math.Abs(d) < 1E-12)
				{
					if (o < lo[a] || o > hi[a])
						return false;
					continue;
				}
				double t1 = (lo[a] - o) / d;
				double t2 = (hi[a] - o) / d;
				if (t1 > t2)
				{
					double swap = t1;
					t1 = t2;
					t2 = swap;
				}
				if (t1 > tEnter)
				{
					tEnter = t1;
					axis = a;
				}
				tExit = Math.Min(tExit, t2);
			}
			if (tEnter > tExit || tEnter < 0.0)
				return false;
			distance = (float)tEnter;
			return true;
		}

		// One fixed step, called by the loop after FixedUpdate: bodies move, wheels roll, then the
		// trigger messages for the overlaps that began, lasted or ended.
		internal static void Simulate(float dt)
		{
			foreach (Rigidbody body in Runtime.AllObjects(typeof(Rigidbody), false).Cast<Rigidbody>().ToList())
			{
				if (!body.m_Destroyed)
					body.Step(dt);
			}
			foreach (WheelCollider wheel in Runtime.AllObjects(typeof(WheelCollider), false).Cast<WheelCollider>().ToList())
			{
				if (wheel.IsLive)
					wheel.Step(dt);
			}
			UpdateTriggers();
		}

		// A trigger meets a collider when their bounds meet, one of them has a Rigidbody, they are not
		// on the same body and their layers collide. A pair that ends because one side was destroyed,
		// disabled or deactivated ends silently, as in Unity.
		static void UpdateTriggers()
		{
			List<Collider> shapes = Shapes();
			var bounds = shapes.ToDictionary(c => c, c => c.WorldBounds());
			var bodies = shapes.ToDictionary(c => c, c => c.attachedRigidbody);
			var current = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < shapes.Count; i++)
			{
				Collider a = shapes[i];
				for (int j = i + 1; j < shapes.Count; j++)
				{
					Collider b = shapes[j];
					if (!a.isTrigger && !b.isTrigger)
						continue;
					Rigidbody bodyA = bodies[a];
					Rigidbody bodyB = bodies[b];
					if ((bodyA == null && bodyB == null) || bodyA == bodyB)
						continue;
					if (IgnoresLayers(a.gameObject.layer, b.gameObject.layer) || !bounds[a].Intersects(bounds[b]))
						continue;
					current.Add(Pair(a, b));
				}
			}
			HashSet<(Collider, Collider)> previous = s_TriggerPairs;
			s_TriggerPairs = current;
			foreach (var pair in previous)
			{
				if (!current.Contains(pair) && pair.Item1.IsLive && pair.Item2.IsLive)
					SendTrigger("OnTriggerExit", pair.Item1, pair.Item2);
			}
			foreach (var pair in current)
			{
				if (!previous.Contains(pair))
					SendTrigger("OnTriggerEnter", pair.Item1, pair.Item2);
			}
			foreach (var pair in current)
			{
				if (previous.Contains(pair))
					SendTrigger("OnTriggerStay", pair.Item1, pair.Item2);
			}
		}

		static (Collider, Collider) Pair(Collider a, Collider b)
		{
			return a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
		}

		static void SendTrigger(string message, Collider a, Collider b)
		{
			Deliver(message, a, b);
			Deliver(message, b, a);
		}

		// To the collider's object and, when its Rigidbody sits on another object, to that one too.
		static void Deliver(string message, Collider to, Collider other)
		{
			if (to.m_Destroyed || other.m_Destroyed)
				return;
			GameObject go = to.gameObject;
			if (!go.m_Destroyed)
				go.Deliver(message, other);
			Rigidbody body = to.attachedRigidbody;
			if (body != null && body.gameObject != go && !body.gameObject.m_Destroyed)
				body.gameObject.Deliver(message, other);
		}

		internal static void Reset()
		{
			s_Gravity = s_DefaultGravity;
			Array.Clear(s_IgnoredLayers, 0, s_IgnoredLayers.Length);
			s_TriggerPairs = new HashSet<(Collider, Collider)>();
		}
	}
}
