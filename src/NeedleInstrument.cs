/*
 * Rotates a needle each frame to show one flight value read from the Aircraft on the root object.
 * Start records the rest rotation and finds that aircraft. Update picks the value by source,
 * clamps it into MinValue..MaxValue, maps it linearly to an angle, and rotates from the rest pose
 * about RotationAxis.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cockpit/Needle Instrument")]
public class NeedleInstrument : MonoBehaviour
{
	public enum InstrumentSource
	{
		Airspeed,
		AltitudeLarge,
		AltitudeSmall,
		VerticalSpeed,
		Pitch,
		RollAngle,
		Heading
	}
	
	public InstrumentSource source;
	public float MaxValue = 1.0f;
	public float MinValue = 0.0f;
	public float StartAngle;
	public float SweepAngle = 360.0f;
	public Vector3 RotationAxis = new Vector3(0f, 0f, 1f);

	private Aircraft aircraft = null;
	private Quaternion baseTransform = Quaternion.identity;
	
	public NeedleInstrument()
	{
	}
	
	void Start() 
	{
		RotationAxis.Normalize();
		baseTransform = gameObject.transform.localRotation;
		GameObject parent = gameObject.transform.root.gameObject;
		aircraft = parent.GetComponent<Aircraft>();
	}
	
	void Update()
	{
		float input = 0f;
		switch(source)
		{
		case InstrumentSource.Airspeed:
			input = aircraft.GetAirspeedKnots();
			break;
		case InstrumentSource.AltitudeLarge:
			input = aircraft.GetAltitudeKiloFeet();
			// Keeps only the value modulo 10, so 23.4 becomes 3.4 and the needle wraps every ten
			// units.
			float floor = Mathf.Floor(input / 10.0f);
			input -= floor * 10f;
			break;
		case InstrumentSource.AltitudeSmall:
			input = aircraft.GetAltitudeHundredsFeet();
			float ratefloor = Mathf.Floor(input / 10.0f);
			input -= ratefloor * 10f;
			break;
		case InstrumentSource.VerticalSpeed:
			input = aircraft.GetVerticalSpeedFpm();
			break;
		case InstrumentSource.Pitch:
			// Nose up reads positive; Unity's x angle is positive nose down, from 0 to 360.
			input = -Mathf.DeltaAngle(0f, aircraft.transform.eulerAngles.x);
			break;
		case InstrumentSource.Heading:
			input = aircraft.GetHeading();
			break;
		case InstrumentSource.RollAngle:
			input = aircraft.GetBankAngle();
			// Turns a 0..360 bank into signed form, so 350 becomes -10.
			if(input > 180.0f)
			{
				input = -(360.0f - input);
			}
			break;
		}
		input = Mathf.Clamp(input, MinValue, MaxValue);
		float percentage = (input - MinValue)/(MaxValue - MinValue);
		percentage = Mathf.Clamp(percentage, 0f, 1f);
		// The span is SweepAngle minus StartAngle, so SweepAngle works as the end angle: with
		// Start 30 and Sweep 270, half scale gives 150.
		float rot = StartAngle + (SweepAngle - StartAngle) * percentage;
		gameObject.transform.localRotation = baseTransform;
		gameObject.transform.Rotate(RotationAxis, rot);
	}
}
