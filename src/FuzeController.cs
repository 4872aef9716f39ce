/*
 * Locks onto the first object that a forward raycast hits on a single layer, gives it to every
 * child Weapon as its target, and draws a reticle over it that shrinks with distance. FixedUpdate
 * casts only while no target is held. OnGUI drops the target once it is behind this object or off
 * screen, so a later cast can pick a new one. FireNextWeapon fires the child weapons in turn.
 */
using App.Strings;
using UnityEngine;

public class FuzeController : MonoBehaviour
{
	private Weapon[] weapons;

	private int weaponIndex;

	public Texture Reticle;

	private Transform target;

	private RaycastHit hit;

	private int layerMask;

	private void Awake()
	{
		weapons = GetComponentsInChildren<Weapon>();
		GameGUI.RegisterP(StringTable.list(), new GameGUI.GUIVal.valwithparam(FireNextWeapon));
		// Builds a one-bit mask from the named layer, so the raycast only hits that layer.
		layerMask = 1 << LayerMask.NameToLayer(StringTable.GetText105());
	}

	private Transform GetFuzeTransform()
	{
		return target;
	}

	private void SetFuzeTransform(Transform vall)
	{
		target = vall;
		Weapon[] array = weapons;
		foreach (Weapon weapon in array)
		{
			// When the target is cleared to null, nothing is assigned, so each weapon keeps its
			// previous TargetObject.
			if ((bool)weapon && (bool)target)
			{
				weapon.TargetObject = target.gameObject;
			}
		}
	}

	private void FixedUpdate()
	{
		if (!((bool)GetFuzeTransform()) && Physics.Raycast(base.transform.position, base.transform.forward, out hit, 800f, layerMask))
		{
			SetFuzeTransform(hit.transform);
		}
	}

	private void OnGUI()
	{
		if ((bool)GetFuzeTransform() && (bool)Reticle)
		{
			// A dot product of zero or less means the target is level with or behind this object's
			// forward direction.
			if (!(Vector3.Dot(base.transform.forward, GetFuzeTransform().transform.position - base.transform.position) > 0f))
			{
				SetFuzeTransform(null);
				return;
			}
			Vector3 vector = Camera.main.GetComponent<Camera>().WorldToScreenPoint(GetFuzeTransform().transform.position);
			Rect rect = new Rect(0f, 0f, Screen.width, Screen.height);
			if (!rect.Contains(vector))
			{
				SetFuzeTransform(null);
				return;
			}
			float num = 1000f;
			float num2 = Vector3.Distance(base.transform.position, GetFuzeTransform().transform.position);
			if (num2 > num)
			{
				num2 = num;
			}
			// The scale runs from 0.55 at zero distance down to 0.1 at 1000 or more; for example,
			// 500 gives 0.25 × 0.9 + 0.1 = 0.325.
			float num3 = (num - num2) / (num * 2f) * 0.9f + 0.1f;
			// GUI y grows downward while screen y grows upward, so y is flipped, and the rect is
			// centred on the point.
			GUI.DrawTexture(new Rect(vector.x - (float)Reticle.width * num3 / 2f, (float)Screen.height - vector.y - (float)Reticle.height * num3 / 2f, (float)Reticle.width * num3, (float)Reticle.height * num3), Reticle);
		}
	}

	public void FireNextWeapon(object[] p)
	{
		while (true)
		{
			if (weapons.Length == 0)
			{
				return;
			}
			if (weapons.Length <= weaponIndex)
			{
				weaponIndex = 0;
			}
			// A destroyed weapon triggers a fresh scan and a retry. The index keeps its value and
			// wraps to zero if the new array is shorter.
			if (weapons[weaponIndex] == null)
			{
				weapons = GetComponentsInChildren<Weapon>();
				continue;
			}
			weapons[weaponIndex].Fire();
			weaponIndex++;
			break;
		}
	}
}
