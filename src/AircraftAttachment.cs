/*
 * Base for aircraft parts; Aircraft sets Attached when switching them on or off.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Base/AircraftAttachment")]
public class AircraftAttachment : MonoBehaviour
{
	protected bool Attached;

	public void SetAttached(bool _mActive)
	{
		Attached = _mActive;
	}
}
