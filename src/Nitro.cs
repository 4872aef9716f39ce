/*
 * Adds forward thrust to the parent Rigidbody while the boost is on, and shows the boost by
 * playing child particle systems. GameGUI calls ToggleNitroNew under "nitro" with a bool in
 * parms[0], and registration repeats after each level load.
 */
using UnityEngine;

public class Nitro : MonoBehaviour 
{
	public float ThrustMultiplier = 10f;
	
	public bool IsActive;
	
	private Rigidbody parent;


	void Awake()
	{
		SetBoostActive(false);

		RegisterCallbacks();
	}

	public void RegisterCallbacks()
	{
		// Register nitro function.
		GameGUI.RegisterPAdd("nitro", ToggleNitroNew);
	}

	void ToggleNitroNew(object[] parms)
	{
		SetBoostActive((bool)parms[0]);
	}

	// Registers the nitro function again when a level loads.
	private void OnLevelWasLoaded(int level)
	{
		RegisterCallbacks();
	}

	void Start()
	{
		parent = GetComponentInParent<Rigidbody>();
	}

	void FixedUpdate()
	{
		if (IsActive)
		{
			// Multiplying by mass keeps the acceleration the same for any body: with
			// ThrustMultiplier 10 and a 0.02 s step, the force is 10 × mass × 0.02 × 75 = 15 ×
			// mass.
			parent.AddForce(parent.transform.forward * ThrustMultiplier * (parent.mass) * Time.fixedDeltaTime * 75f, ForceMode.Force);
		}
	}

	public void SetBoostActive(bool val)
	{
		var particle = GetComponentsInChildren<ParticleSystem>();

		foreach ( var node in particle )
		{
			if (val == true)
				node.Play();
			else
				node.Stop();

			foreach ( Transform node2 in node.transform )
			{
				node2.gameObject.SetActive(val);
			}
		}

		IsActive = val;
	}
}
