/*
 * Turns on depth texture rendering at start, but only when the camera has none, leaving any
 * existing mode untouched.
 */
using UnityEngine;

#pragma warning disable 414

[AddComponentMenu ("AQUAS/AQUAS Camera")]
[RequireComponent (typeof(Camera))]
public class AQUAS_Camera : MonoBehaviour {

	void Start () {
		AQUAS_InitMaterials ();
	}

	void AQUAS_InitMaterials ()  {
		if (GetComponent<Camera>().depthTextureMode == DepthTextureMode.None) {
			GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
		}
	}
}
