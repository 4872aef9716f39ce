using UnityEngine;

public class StaticRotation : MonoBehaviour {

	public Vector3 rotValue;
	/// <summary>
	/// Sets the rotation once. Removing the component afterwards means nothing applies it again.
	/// </summary>
	void Start () {
		transform.eulerAngles = rotValue;
        // make frozen after rotation
		Destroy (this);
	}
}
