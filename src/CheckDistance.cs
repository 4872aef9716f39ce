/*
 * Once a second, shows this object's first child when the player is closer than DetectRange and
 * hides that child otherwise.
 */
using UnityEngine;
using System.Collections;

public class CheckDistance : MonoBehaviour {
    public int DetectRange = 150;
	// Use this for initialization
	void Start () {
        StartCoroutine(UpdateActive());
	}
	IEnumerator UpdateActive()
    {
        yield return new WaitForSeconds(1);
      
        // Both positions are in world space, so DetectRange is in world units.
        var dist = Vector3.Distance(GameManager.GetPlayer().transform.position, transform.position);
       
        if(dist < DetectRange)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
        StartCoroutine(UpdateActive());
    }
	
}
