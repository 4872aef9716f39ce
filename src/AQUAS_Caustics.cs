/*
 * Animates a projector's caustics by stepping through a texture array on a timer, and feeds the
 * material the parent's height as water level plus a fade depth depthOffset below it.
 */
using UnityEngine;

#pragma warning disable 414

public class AQUAS_Caustics : MonoBehaviour {

	public float FramesPerSecond;
	public Texture2D[] CausticTextures;
	public float depthOffset;

	int causticTexFrame;
	Projector _projector;

	// Use this for initialization
	void Start () {
		_projector = GetComponent<Projector> ();
		// Sets the first frame right away so the projector shows a texture before the first repeat
		// fires.
		UpdateCaustics ();
		// Interval is one frame time, e.g. 20 frames per second repeats every 0.05 seconds.
		InvokeRepeating("UpdateCaustics", 1.0f/FramesPerSecond, 1.0f/FramesPerSecond);
		_projector.material.SetFloat("_HorizonHeight", transform.parent.transform.position.y);	// set water level
		_projector.material.SetFloat("_FadePoint", transform.parent.transform.position.y - depthOffset);	// set fading depth
	}

	void Update () {
		// Re-sent each frame so the fade follows a moving parent; the water level is only set in
		// Start.
		_projector.material.SetFloat("_FadePoint", transform.parent.transform.position.y - depthOffset);	// set fading depth
	}
	
	void UpdateCaustics() {
		_projector.material.SetTexture("_CausticTexture", CausticTextures[causticTexFrame]);
		// Wraps the index, e.g. with 16 textures frame 15 goes back to 0.
		causticTexFrame = (causticTexFrame+1) % CausticTextures.Length;
	}
}
