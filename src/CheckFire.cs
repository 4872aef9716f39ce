/*
 * Every half second, checks a box in front of this object on the given layer mask and calls Hit on
 * the Hitable found in each overlapping collider's parents.
 */
using UnityEngine;
using System.Collections;

public class CheckFire : MonoBehaviour {
    Vector3 boxSize = new Vector3(3,3,10);
    int layer = 2048;
	// Use this for initialization
	void Start () {
        StartCoroutine(CheckOverlap());
	}
	
	// Update is called once per frame
	void Update () {
	}
    IEnumerator CheckOverlap()
    {
        // OverlapBox takes half extents, so the 3 by 3 by 10 box centred 5 units ahead reaches
        // from this position to 10 units forward.
        Collider[] hits =  Physics.OverlapBox(transform.position+transform.forward * 5, boxSize * 0.5f, transform.rotation,layer);
        foreach(Collider hit in hits)
        {
            if(hit.GetComponentInParent<Hitable>())
            hit.GetComponentInParent<Hitable>().Hit();
        }
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(CheckOverlap());
    }
}
