// Stand-in for Standard Assets' PostEffectsBase, the base of the camera image effects: at Start the effect's resource check (CheckResources) runs, and an effect that fails it is turned off.
using UnityEngine;

public class PostEffectsBase : MonoBehaviour
{
	protected void Start()
	{
		if (!CheckResources())
			enabled = false;
	}

	// The resource check; the stand-in device supports every effect.
	public virtual bool CheckResources()
	{
		return true;
	}
}
