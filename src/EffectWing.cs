/*
 * On a break score, either destroys the inner wing or sets its local X scale to WingScaleX, as
 * DestroyWing chooses.
 */
using UnityEngine;

public class EffectWing : MonoBehaviour,BreakListener {
	public bool DestroyWing;
	public GameObject InnerWing;
	public float WingScaleX;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnBreakScore (){
		if (DestroyWing) {
			Destroy(InnerWing);
		} else {
			Vector3 fun = InnerWing.transform.localScale;
			fun.x = WingScaleX;
			InnerWing.transform.localScale = fun;
		}
	}
}
