/*
 * Loops two blend shapes of the attached SkinnedMeshRenderer through four half-duration phases, so
 * one full loop takes twice MorphCycleDuration. Shape 0 moves 0, 50, 100, 50, back to 0 while
 * shape 1 moves 50, 0, 50, 100, back to 50, giving a constant summed weight of 50 or more.
 */
using UnityEngine;

#pragma warning disable 414

[AddComponentMenu ("AQUAS/Bubble Morph")]
public class AQUAS_BubbleMorph : MonoBehaviour {

	[SpaceAttribute(5f)]
	[HeaderAttribute("Duration of a full morphing cycle")]
	public float MorphCycleDuration;
	
	float timer;
	float timerObj;
	SkinnedMeshRenderer meshRenderer;
	// Use this for initialization
	void Start () {
		meshRenderer = GetComponent<SkinnedMeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		timerObj = timerObj + Time.deltaTime;
		// Each branch maps the time into its phase as a 0–1 fraction; for a duration of 2, timer
		// 0.5 gives fraction 0.5, so both weights read 25.
		if(timer < MorphCycleDuration / 2)
		{
			meshRenderer.SetBlendShapeWeight(0, Mathf.Lerp(0, 50, timer/(MorphCycleDuration/2)));
			meshRenderer.SetBlendShapeWeight(1, Mathf.Lerp(50, 0, timer/(MorphCycleDuration/2)));
		}
		else if(timer >= MorphCycleDuration / 2 && timer < MorphCycleDuration)
		{
			// Fraction is measured from the phase start, e.g. duration 2 and timer 1.5 give (1.5 −
			// 1) / 1 = 0.5, so shape 0 sits at 75.
			meshRenderer.SetBlendShapeWeight(0, Mathf.Lerp(50, 100, (timer - MorphCycleDuration/2)/(MorphCycleDuration/2)));
			meshRenderer.SetBlendShapeWeight(1, Mathf.Lerp(0, 50, (timer - MorphCycleDuration/2)/(MorphCycleDuration/2)));
		}
		else if(timer >= MorphCycleDuration && timer < MorphCycleDuration * 1.5f)
		{
			meshRenderer.SetBlendShapeWeight(0, Mathf.Lerp(100, 50, (timer - MorphCycleDuration)/(MorphCycleDuration/2)));
			meshRenderer.SetBlendShapeWeight(1, Mathf.Lerp(50, 100, (timer - MorphCycleDuration)/(MorphCycleDuration/2)));
		}
		else if(timer >= MorphCycleDuration * 1.5f && timer < MorphCycleDuration * 2)
		{
			meshRenderer.SetBlendShapeWeight(0, Mathf.Lerp(50, 0, (timer - MorphCycleDuration*1.5f)/(MorphCycleDuration/2)));
			meshRenderer.SetBlendShapeWeight(1, Mathf.Lerp(100, 50, (timer - MorphCycleDuration*1.5f)/(MorphCycleDuration/2)));
		}
		else
		{
			// On the frame the timer passes twice the duration no weight is set and any extra time
			// is dropped, restarting the loop at zero.
			timer = 0f;
		}
	}
}
