// Stand-in for Unity's Collision and ContactPoint: what the host builds and sends with OnCollisionEnter (no contacts are found by the stand-in).
namespace UnityEngine
{
	public struct ContactPoint
	{
		Vector3 m_Point;
		Vector3 m_Normal;
		Collider m_ThisCollider;
		Collider m_OtherCollider;

		// Host only: a contact for a Collision the host sends.
		public ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider, Collider otherCollider)
		{
			m_Point = point;
			m_Normal = normal;
			m_ThisCollider = thisCollider;
			m_OtherCollider = otherCollider;
		}

		public Vector3 point
		{
			get { return m_Point; }
		}

		public Vector3 normal
		{
			get { return m_Normal; }
		}

		public Collider thisCollider
		{
			get { return m_ThisCollider; }
		}

		public Collider otherCollider
		{
			get { return m_OtherCollider; }
		}
	}

	public class Collision
	{
		Collider m_Collider;
		Vector3 m_RelativeVelocity;
		Vector3 m_Impulse;
		ContactPoint[] m_Contacts;

		// Host only: the collision as seen by the object it is sent to; collider is the other one.
		public Collision(Collider collider, Vector3 relativeVelocity, Vector3 impulse, params ContactPoint[] contacts)
		{
			m_Collider = collider;
			m_RelativeVelocity = relativeVelocity;
			m_Impulse = impulse;
			m_Contacts = contacts ?? new ContactPoint[0];
		}

		public Collider collider
		{
			get { return m_Collider; }
		}

		// The other body's object when the collider has one, else the collider's, as in Unity.
		public GameObject gameObject
		{
			get
			{
				if (m_Collider == null)
					return null;
				Rigidbody body = m_Collider.attachedRigidbody;
				return body != null ? body.gameObject : m_Collider.gameObject;
			}
		}

		public Vector3 relativeVelocity
		{
			get { return m_RelativeVelocity; }
		}

		public Vector3 impulse
		{
			get { return m_Impulse; }
		}

		public ContactPoint[] contacts
		{
			get { return m_Contacts; }
		}
	}
}
