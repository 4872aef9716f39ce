using UnityEngine;

/// <summary>
/// A skid trail on a wheel, read by AudioControl (its own folder: Skidmarks.cs differs only in
/// case): while the WheelCollider here or above slides sideways past 0.3 (the skid emitters'
/// threshold) it plays and asks for the skid sound, louder and higher with the slip.
/// </summary>
public class skidMarks : MonoBehaviour
{
	public bool play;
	public bool SkidSound;
	public float SkidVol;
	public float SkidPitch = 1f;

	WheelCollider wheel;

	void Start()
	{
		wheel = GetComponentInParent<WheelCollider>();
	}

	void Update()
	{
		WheelHit hit;
		float slip = 0;
		if (wheel.GetGroundHit(out hit))
		{
			slip = Mathf.Abs(hit.sidewaysSlip);
		}
		play = slip > 0.3f;
		SkidSound = play;
		SkidVol = Mathf.Clamp01(slip);
		SkidPitch = 1f + SkidVol * 0.5f;
	}
}
