// Stand-in for Standard Assets' PostEffectsBase, the base of the camera image effects: at Start the effect's resource check (f74) runs, and an effect that fails it is turned off.
using UnityEngine;

public class PostEffectsBase : MonoBehaviour
{
	protected void Start()
	{
		if (!f74())
			enabled = false;
	}

	// The resource check; the stand-in device supports every effect.
	public virtual bool f74()
	{
		return true;
	}
}
