using UnityEngine;

public class VehicleInteract : Interactable
{
	public Transform InteriorPoint;
	public Transform ExitPoint;
	
	public override void Interact()
	{
		// The player reacts through a "SetTarget" handler that takes the string "vehicle".
		GameManager.GetPlayer().SendMessage("SetTarget", "vehicle");
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
