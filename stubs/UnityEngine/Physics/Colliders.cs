// Stand-in for Unity's colliders: world bounds from the transform for the physics queries and triggers, WheelCollider as a plain ray-suspended wheel.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_Enabled = true;
		bool m_IsTrigger;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool isTrigger
		{
			get { return m_IsTrigger; }
			set { m_IsTrigger = value; }
		}

		// The Rigidbody on this object or the nearest parent, as Unity attaches it.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
					if (body != null)
						return body;
				}
				return null;
			}
		}

		internal bool IsLive
		{
			get { return !m_Destroyed && m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}

		internal virtual Bounds WorldBounds()
		{
			return new Bounds(transform.position, Vector3.zero);
		}
	}

	public class BoxCollider : Collider
	{
		Vector3 m_Size = Vector3.one;

		public Vector3 size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}

		// The world box around the box centred on this transform (its rotation and scale applied).
		internal override Bounds WorldBounds()
		{
			Vector3 half = m_Size * 0.5f;
			Bounds result = new Bounds(transform.TransformPoint(-half), Vector3.zero);
			for (int i = 1; i < 8; i++)
			{
				Vector3 corner = new Vector3((i & 1) != 0 ? half.x : -half.x, (i & 2) != 0 ? half.y : -half.y, (i & 4) != 0 ? half.z : -half.z);
				result.Encapsulate(transform.TransformPoint(corner));
			}
			return result;
		}
	}

	public struct WheelHit
	{
		public Vector3 point { get; set; }

		public Vector3 normal { get; set; }

		public float force { get; set; }

		public float sidewaysSlip { get; set; }
	}

	// A wheel hangs from its transform along -up: a ray of suspensionDistance + radius finds the ground
	// (colliders of other bodies, not triggers). It is not a shape for raycasts, overlaps or triggers.
	public class WheelCollider : Collider
	{
		Vector3 m_Center = Vector3.zero;
		float m_Radius = 0.5f;
		float m_SuspensionDistance = 0.3f;
		float m_MotorTorque;
		float m_BrakeTorque;
		float m_SteerAngle;
		[NonSerialized]
		float m_RollAngle;

		public Vector3 center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		public float radius
		{
			get { return m_Radius; }
			set { m_Radius = value; }
		}

		public float suspensionDistance
		{
			get { return m_SuspensionDistance; }
			set { m_SuspensionDistance = value; }
		}

		// Held only: the body is not driven by the wheels.
		public float motorTorque
		{
			get { return m_MotorTorque; }
			set { m_MotorTorque = value; }
		}

		public float brakeTorque
		{
			get { return m_BrakeTorque; }
			set { m_BrakeTorque = value; }
		}

		// Degrees about the wheel's up axis.
		public float steerAngle
		{
			get { return m_SteerAngle; }
			set { m_SteerAngle = value; }
		}

		// The turns per minute that the body's speed along the wheel's rolling direction gives.
		public float rpm
		{
			get
			{
				Rigidbody body = attachedRigidbody;
				if (body == null || m_Radius <= 0f)
					return 0f;
				float forwardSpeed = Vector3.Dot(PointVelocity(body), RollingDirection);
				return forwardSpeed / (2f * Mathf.PI * m_Radius) * 60f;
			}
		}

		public bool isGrounded
		{
			get
			{
				WheelHit hit;
				return GetGroundHit(out hit);
			}
		}

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			RaycastHit ground;
			if (!CastToGround(out ground))
				return false;
			Rigidbody body = attachedRigidbody;
			hit.point = ground.point;
			hit.normal = ground.normal;
			if (body != null)
			{
				int wheels = 0;
				foreach (WheelCollider wheel in body.GetComponentsInChildren<WheelCollider>())
				{
					if (wheel.IsLive && wheel.attachedRigidbody == body)
						wheels++;
				}
				hit.force = body.mass * Physics.gravity.magnitude / Math.Max(wheels, 1);
				Vector3 velocity = PointVelocity(body);
				float forward = Vector3.Dot(velocity, RollingDirection);
				float sideways = Vector3.Dot(velocity, SteeredRotation * Vector3.right);
				hit.sidewaysSlip = Mathf.Atan2(sideways, Math.Abs(forward));
			}
			return true;
		}

		// The wheel's centre, down its suspension to the ground (or fully out when in the air),
		// turned by the steer angle and the roll its rpm has made.
		public void GetWorldPose(out Vector3 pos, out Quaternion quat)
		{
			Vector3 top = transform.TransformPoint(m_Center);
			Vector3 down = -transform.up;
			float travel = m_SuspensionDistance;
			RaycastHit ground;
			if (CastToGround(out ground))
				travel = Mathf.Clamp(ground.distance - m_Radius, 0f, m_SuspensionDistance);
			pos = top + down * travel;
			quat = transform.rotation * Quaternion.Euler(m_RollAngle, m_SteerAngle, 0f);
		}

		// Not a shape: the wheel only finds the ground.
		internal override Bounds WorldBounds()
		{
			return new Bounds(transform.TransformPoint(m_Center), Vector3.one * (2f * m_Radius));
		}

		internal void Step(float dt)
		{
			m_RollAngle = Mathf.Repeat(m_RollAngle + rpm * 6f * dt, 360f);
		}

		Quaternion SteeredRotation
		{
			get { return transform.rotation * Quaternion.Euler(0f, m_SteerAngle, 0f); }
		}

		Vector3 RollingDirection
		{
			get { return SteeredRotation * Vector3.forward; }
		}

		Vector3 PointVelocity(Rigidbody body)
		{
			Vector3 point = transform.TransformPoint(m_Center);
			return body.velocity + Vector3.Cross(body.angularVelocity, point - body.WorldCenterOfMass);
		}

		bool CastToGround(out RaycastHit ground)
		{
			ground = new RaycastHit();
			if (!IsLive)
				return false;
			Rigidbody body = attachedRigidbody;
			int layer = gameObject.layer;
			return Physics.Cast(transform.TransformPoint(m_Center), -transform.up, m_SuspensionDistance + m_Radius,
				c => !c.isTrigger && (body == null || c.attachedRigidbody != body) && !Physics.IgnoresLayers(layer, c.gameObject.layer),
				out ground);
		}
	}
}
