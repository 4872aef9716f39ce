// Stand-in for Unity's Rigidbody and ForceMode: a body that keeps its velocities and is moved by Physics.Simulate, no contact solver.
using System;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	public class Rigidbody : Component
	{
		// Unity's default maxAngularVelocity, in radians per second.
		const float MaxAngularSpeed = 7f;

		// Velocities are not serialised: a copy made by Instantiate starts at rest, as in Unity.
		[NonSerialized]
		Vector3 m_Velocity;
		[NonSerialized]
		Vector3 m_AngularVelocity;
		// The change that the step's forces pile up, applied together at the next physics step.
		[NonSerialized]
		Vector3 m_PendingVelocity;
		[NonSerialized]
		Vector3 m_PendingAngularVelocity;
		float m_Mass = 1f;
		float m_Drag;
		float m_AngularDrag = 0.05f;
		bool m_UseGravity = true;
		bool m_IsKinematic;
		bool m_FreezeRotation;
		Vector3 m_CenterOfMass;
		Vector3 m_InertiaTensor;
		bool m_InertiaTensorSet;
		[NonSerialized]
		Vector3? m_MovePosition;
		[NonSerialized]
		Quaternion? m_MoveRotation;

		public Vector3 velocity
		{
			get { return m_Velocity; }
			set { m_Velocity = value; }
		}

		// In radians per second, world space.
		public Vector3 angularVelocity
		{
			get { return m_AngularVelocity; }
			set { m_AngularVelocity = value; }
		}

		public float mass
		{
			get { return m_Mass; }
			set { m_Mass = Mathf.Max(value, 1E-07f); }
		}

		public float drag
		{
			get { return m_Drag; }
			set { m_Drag = value; }
		}

		public float angularDrag
		{
			get { return m_AngularDrag; }
			set { m_AngularDrag = value; }
		}

		public bool useGravity
		{
			get { return m_UseGravity; }
			set { m_UseGravity = value; }
		}

		// A kinematic body is not moved by its velocity, only by MovePosition/MoveRotation or its transform.
		public bool isKinematic
		{
			get { return m_IsKinematic; }
			set { m_IsKinematic = value; }
		}

		public bool freezeRotation
		{
			get { return m_FreezeRotation; }
			set { m_FreezeRotation = value; }
		}

		// Local to the body's transform; zero unless set (no colliders are weighed).
		public Vector3 centerOfMass
		{
			get { return m_CenterOfMass; }
			set { m_CenterOfMass = value; }
		}

		// Diagonal, in the body's local axes; until set it is the mass on each axis.
		public Vector3 inertiaTensor
		{
			get { return m_InertiaTensorSet ? m_InertiaTensor : new Vector3(m_Mass, m_Mass, m_Mass); }
			set { m_InertiaTensor = value; m_InertiaTensorSet = true; }
		}

		internal Vector3 WorldCenterOfMass
		{
			get { return transform.TransformPoint(m_CenterOfMass); }
		}

		// Force: F/m*dt, Acceleration: F*dt, Impulse: F/m, VelocityChange: F (dt is the fixed step);
		// the change acts at the next physics step.
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (m_IsKinematic)
				return;
			m_PendingVelocity += VelocityChange(force, mode);
		}

		// The same modes as AddForce, with the inertia tensor in place of the mass.
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (m_IsKinematic || m_FreezeRotation)
				return;
			Vector3 change;
			switch (mode)
			{
				case ForceMode.Acceleration:
					change = torque * Time.fixedDeltaTime;
					break;
				case ForceMode.VelocityChange:
					change = torque;
					break;
				default:
					Vector3 local = transform.InverseTransformDirection(torque);
					Vector3 inertia = inertiaTensor;
					local = new Vector3(Divide(local.x, inertia.x), Divide(local.y, inertia.y), Divide(local.z, inertia.z));
					change = transform.TransformDirection(local) * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1f);
					break;
			}
			m_PendingAngularVelocity += change;
		}

		// The force and the torque it makes about the world centre of mass.
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
		{
			AddForce(force, mode);
			AddTorque(Vector3.Cross(position - WorldCenterOfMass, force), mode);
		}

		// The velocity of the body at a world point: its own plus the turn about the centre of mass.
		public Vector3 GetPointVelocity(Vector3 worldPoint)
		{
			return m_Velocity + Vector3.Cross(m_AngularVelocity, worldPoint - WorldCenterOfMass);
		}

		// Takes effect at the next physics step.
		public void MovePosition(Vector3 position)
		{
			m_MovePosition = position;
		}

		public void MoveRotation(Quaternion rot)
		{
			m_MoveRotation = rot;
		}

		Vector3 VelocityChange(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Acceleration:
					return force * Time.fixedDeltaTime;
				case ForceMode.Impulse:
					return force / m_Mass;
				case ForceMode.VelocityChange:
					return force;
				default:
					return force / m_Mass * Time.fixedDeltaTime;
			}
		}

		static float Divide(float value, float by)
		{
			return by > 1E-07f ? value / by : 0f;
		}

		// One step: a pending MovePosition/MoveRotation, then for a dynamic body the forces added since
		// the last step, gravity, drag
		// (v *= 1 - drag*dt, as PhysX damps), the angular speed limit and the motion by its velocities.
		internal void Step(float dt)
		{
			Transform t = transform;
			if (m_MovePosition.HasValue)
			{
				t.position = m_MovePosition.Value;
				m_MovePosition = null;
			}
			if (m_MoveRotation.HasValue)
			{
				t.rotation = m_MoveRotation.Value;
				m_MoveRotation = null;
			}
			if (m_IsKinematic)
				return;
			m_Velocity += m_PendingVelocity;
			m_AngularVelocity += m_PendingAngularVelocity;
			m_PendingVelocity = m_PendingAngularVelocity = Vector3.zero;
			if (m_UseGravity)
				m_Velocity += Physics.gravity * dt;
			m_Velocity *= Mathf.Clamp01(1f - m_Drag * dt);
			m_AngularVelocity = Vector3.ClampMagnitude(m_AngularVelocity * Mathf.Clamp01(1f - m_AngularDrag * dt), MaxAngularSpeed);
			t.position += m_Velocity * dt;
			if (m_FreezeRotation)
			{
				m_AngularVelocity = Vector3.zero;
				return;
			}
			float speed = m_AngularVelocity.magnitude;
			if (speed > 1E-06f)
				t.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, m_AngularVelocity / speed) * t.rotation;
		}
	}
}
