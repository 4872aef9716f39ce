/*
 * Base for aircraft cameras: SetCameraActive records the state and calls the matching virtual hook
 * only when the state changes.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Base/AircraftCamera")]
public class AircraftCamera : MonoBehaviour
{
	protected bool IsCameraActive;

	public void SetCameraActive(bool _mActive)
	{
		if (IsCameraActive != _mActive)
		{
			IsCameraActive = _mActive;
	    	if (IsCameraActive)
	    	{
	    		OnCameraActivated();
	    	}
	    	else
	    	{
	    		OnCameraDeactivated();
	    	}
		}
	}

	protected virtual void OnCameraActivated()
	{ }

	protected virtual void OnCameraDeactivated()
	{ }
}
