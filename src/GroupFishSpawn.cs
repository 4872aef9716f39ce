using UnityEngine;

/// <summary>
/// Holds a count of 15 and a Fish reference. Start and Update do nothing yet.
/// </summary>
public class GroupFishSpawn : MonoBehaviour
{
    int fishCount = 15;
    Fish fish;
	// Use this for initialization
	void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
