using UnityEngine;

[AddComponentMenu("UnityFS/External/Steerable Nosewheel")]
/// @brief Aircraft nosewheel that can be steered on the ground.
/// @ingroup External
/// 
/// A nosewheel that steers according to its input axis.  Also optionally steers
/// a separate GameObject, such as an animated nosewheel gear.
public class SteerableNosewheel : MonoBehaviour {
	/// Maximum angle the wheel can steer, in either direction.
	public float MaxSteerAngle = 30f;
	
	/// Optional GameObject whose rotation should be driven as well.
	public GameObject NoseGearPart;
	
	/// Axis about which to rotate this object.
	public Vector3 SteerAxis = Vector3.up;
	
	/// Axis about which to rotate the object specified in the Nose Gear Part field.
	public Vector3 StrutAxis = Vector3.up;

	/// Input controller for steering the nosewheel.
	[HideInInspector]
	public InputController SteerInput = new InputController();

	private Quaternion originalRotation = Quaternion.identity;
	private Quaternion gearOriginalRotation = Quaternion.identity;

	void Start () {
		SteerAxis.Normalize();
		StrutAxis.Normalize();
		
		originalRotation = transform.localRotation;
		if ( null != NoseGearPart ) {
			gearOriginalRotation = NoseGearPart.transform.localRotation;
		}
	}

	void Update () {
		// For example, an axis value of 0.5 with MaxSteerAngle 30 gives 15 degrees.
		float newAngle = SteerInput.GetAxis() * MaxSteerAngle;
		
		// Resetting to the start rotation every frame makes the angle absolute rather than adding
		// up over frames. Rotate works in local space, so the axes are relative to each object.
		transform.localRotation = originalRotation;
		transform.Rotate( SteerAxis, newAngle );
		
		if ( null != NoseGearPart ) {
			NoseGearPart.transform.localRotation = gearOriginalRotation;
			NoseGearPart.transform.Rotate( StrutAxis, newAngle );
		}
	}
}
