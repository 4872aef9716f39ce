using UnityEngine;

/// @brief Aircraft landing gear that can be retracted or extended.
/// @ingroup External
/// 
/// An animated landing gear.
/// Adjust the animation properties in the inspector as appropriate to adjust the feel of the gear retracting or extending.

[AddComponentMenu("UnityFS/External/Landing Gear")]
[RequireComponent (typeof (Aircraft))]
public class LandingGear : MonoBehaviour {
	private WheelCollider[] mWheelCollider;
	
	/// Specify a clip to play when the landing gear animation is played.
	public AudioClip GearSound;

	private AudioSource mySFXclip;
	private bool firstPlay = false;
	
	/// The object holding the animation to play to raise or lower the landing gear.
	public GameObject GearAnimationObject;
	
	/// Animation clip name to play to raise or lower the landing gear.
 	public string AnimationClipName = string.Empty;
	
	/// Drag to apply to the aircraft when gear is down.
	public float DownDrag = 0.05f;
	
	/// Drag to apply to the aircraft when gear is up.
	/// Use this setting to make the aircraft fly faster with gear up.
	public float UpDrag = 0.04f;

	/// Input controller for raising or lowering the gear.
	[HideInInspector]
	public InputController PilotInput = new InputController();

	/// If true, the landing gear is down. If false, the landing gear is up.
	private bool isLandingGearDown = true;

	void Start () {
		mWheelCollider = GetComponentsInChildren<WheelCollider>();
		
		if (null != GearSound){
			mySFXclip = gameObject.AddComponent<AudioSource>();
			mySFXclip.clip = GearSound;
			mySFXclip.volume = 1.0f;
			mySFXclip.playOnAwake = false;
			mySFXclip.loop = false;
			mySFXclip.dopplerLevel = 0;
			
			
		}
		

	}
	
	void Update () {
		if ( PilotInput.GetButtonDown() ){ 
			
			if (null != mySFXclip){
			  mySFXclip.Play() ; 
			}
			
			if (string.Empty != AnimationClipName && null != GearAnimationObject) {
				Animation anim = GearAnimationObject.GetComponent<Animation>();
				if (anim) {
					anim[AnimationClipName].wrapMode = WrapMode.ClampForever;
					// Positive speed plays the clip forward while the gear is down (retracting)
					// and negative speed plays it backward while it is up (extending).
					anim[AnimationClipName].speed = isLandingGearDown ? 1.0f : -1.0f;
					// Only after a finished clip was stopped does it restart from the end matching
					// the direction. A press mid-motion reverses from the current frame.
					if (firstPlay)
					{
					anim[AnimationClipName].normalizedTime = isLandingGearDown ? 0.0f : 1.0f;
					}
					anim.Play(AnimationClipName);
				}
			}
			
			// The state is toggled after the clip starts, so the drag and wheel colliders below
			// take the new state at once.
			isLandingGearDown = !isLandingGearDown;
			gameObject.GetComponent<Rigidbody>().drag = isLandingGearDown ? DownDrag : UpDrag;
			
			if( mWheelCollider != null){
				foreach (WheelCollider mCol in mWheelCollider){
				if ( null != mCol ){
					mCol.enabled = isLandingGearDown;
				}
				}
			}
			firstPlay = false ;
		}
		
	if (string.Empty != AnimationClipName && null != GearAnimationObject) {
				Animation anim = GearAnimationObject.GetComponent<Animation>();
				if (anim) {
					// With ClampForever the time runs past 1 going forward or below 0 going
					// backward, which marks the end of the motion. Stopping then silences the
					// sound and flags the next press to set its start time.
					if (anim[AnimationClipName].normalizedTime < 0.0f
						|| anim[AnimationClipName].normalizedTime > 1.0f) {
						anim.Stop(AnimationClipName);
						if (null != mySFXclip){mySFXclip.Stop() ; mySFXclip.time = 0 ; }
						firstPlay = true ;
						
					}
				}
			}	
	}

	
}
