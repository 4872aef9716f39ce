using UnityEngine;

public class Weapon : MonoBehaviour
{
	public enum WeaponType
	{
		Gun,
		Missile
	}

	public enum AmmoType
	{
		Bullet,
		Rocket
	}

	public GameObject Projectile;

	public float LaunchSpeed = 200f;

	[HideInInspector]
	public GameObject TargetObject;

	public void Fire()
	{
		// The projectile leaves from the weapon, aimed at the target when one is locked, else straight
		// ahead, with the carrier's own velocity added.
		GameObject shot = Instantiate<GameObject>(Projectile, transform.position, transform.rotation);
		if ((bool)TargetObject)
		{
			shot.transform.LookAt(TargetObject.transform.position);
		}
		Rigidbody body = shot.GetComponent<Rigidbody>();
		if ((bool)body)
		{
			Rigidbody carrier = GetComponentInParent<Rigidbody>();
			body.velocity = shot.transform.forward * LaunchSpeed + ((bool)carrier ? carrier.velocity : Vector3.zero);
		}
	}
}
