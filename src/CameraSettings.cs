using UnityEngine;

/// <summary>
/// Put on a vehicle: the fixed camera mounts that MultiCam steps through after its follow and
/// velocity modes.
/// </summary>
public class CameraSettings : MonoBehaviour
{
	public Transform[] FixedPoints = new Transform[0];
}
