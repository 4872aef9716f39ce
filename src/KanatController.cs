/*
 * Folds and extends wings by setting the "Out" bool on child Animators and by playing child legacy
 * Animation clips forward or backward. ApplyState is registered under "wing" with GameGUI on Awake
 * and after each level load, so a GUI toggle passes its bool in parms[0]. Unless IsStandalone is
 * set, the parent Aircraft is told of each fold or extend.
 */
using UnityEngine;

/// <summary>
/// Handles wing folding / extension animation.
/// </summary>
public class KanatController : MonoBehaviour 
{
	private Animator[] anim;
	private Animation[] anim2;

	public bool IsStandalone;
	
	void Awake () 
	{
		RegisterCallbacks();
	}

	public void RegisterCallbacks()
	{
		// Register our wing folding function.
		GameGUI.RegisterPAdd("wing", ApplyState);
	}

	// Registers the wing folding function again when a level loads.
	private void OnLevelWasLoaded(int level)
	{
		RegisterCallbacks();
	}
	
	void Start () 
	{
		anim = GetComponentsInChildren<Animator>();
		
		// Initialise wings for folding.
		anim2 = GetComponentsInChildren<Animation>();
		
		foreach ( Animation node in anim2 )
		{
			// Starting at time 0 with speed -1 plays nothing forward, so the wings hold the clip's
			// first frame.
			node[node.clip.name].normalizedTime = 0.0f;
			node[node.clip.name].speed = -1;
			
			Debug.Log("Initializing animation "+node.clip.name);
			
			node.Play();
		}
	}
	
	public void OnEngage(object[] parms)
	{
		foreach (Animator node in anim)
		{
			node.SetBool("Out", true);
			
		}
		if (!IsStandalone) {
			transform.GetComponentInParent<Aircraft>().OnFold();
		}
		
		Debug.Log("Change bool E: " + anim[0].GetBool("Out").ToString());
	}
	
	public void OnDisengage(object parms)
	{
		foreach (Animator node in anim)
		{
			node.SetBool("Out", false);
		}
		foreach (Animation node in anim2)
		{
			node[node.clip.name].speed = -1;
			node.Play();
		}
		if (!IsStandalone) {
			transform.GetComponentInParent<Aircraft>().OnExtend();
		}
	}

	// Function for wing folding.
	public void ApplyState(object[] parms)
	{
		bool val = (bool)parms[0];
		
		foreach (Animator node in anim)
		{
			node.SetBool("Out", val);
		}
		foreach (Animation node in anim2)
		{
			if ( val == true )
				node[node.clip.name].speed = 1;
			else
				node[node.clip.name].speed = -1;
			if ( !node.IsPlaying(node.clip.name)) {
				node.Play();
				// When extending a clip that is not playing, starting it from its end lets the
				// reversed playback run back toward the start.
				if (val == false)
					node[node.clip.name].normalizedTime = 1;
			}
		}
		if (!IsStandalone) {
			if (val) {
				transform.GetComponentInParent<Aircraft>().OnFold();
			} else {
				transform.GetComponentInParent<Aircraft>().OnExtend();
			}
		}
	}
}
