/*
 * Models an automatic gearbox from the Rigidbody's speed: Update stores the speed in km/h, and
 * FixedUpdate, only while Vehicle.IsControlEnabled, turns it into CurrentRatio and points two
 * needles. GearSpeeds holds ascending speed thresholds that bound each gear; crossing the next one
 * under throttle starts a timed shift that advances currentGear.
 */
using UnityEngine;
using App.Strings;
public class GearBox : MonoBehaviour {
	public CarController Vehicle;
    public float MaxRatio = 2.4f;
	float ratioStep;
	public GameObject TachNeedle;
	public GameObject GearNeedle;
	float shiftTimer;
    public float CurrentRatio=1f;
	int currentGear=1;
	public float[] GearSpeeds;
	public float SpeedKmh;
	public bool IsShifting=false;
	void Awake(){
	
	
	}
	void Update(){
		// Velocity magnitude in m/s times 3.6 gives km/h, so this value is never negative.
		SpeedKmh = GetComponent<Rigidbody> ().velocity.magnitude*3.6f;

	}
	void FixedUpdate() {
		if (Vehicle.IsControlEnabled) {
			// Percent(MaxRatio-1, 1) is one hundredth of the ratio span, so with MaxRatio 2.4 each
			// percent through a gear band adds 0.014 to the ratio.
			ratioStep=Percent(MaxRatio-1f,1f);
			UpdateGear();
			TachNeedle.transform.localRotation=Quaternion.Euler(Mathf.Abs(SpeedKmh)*-0.9f,-90f,0);
			GearNeedle.transform.localRotation=Quaternion.Euler(-70f*(CurrentRatio-1f),-90f,0);
		}
	}
	float Percent(float value,float percent){
		float result=value/100f*percent;
		return result;
	
	}
	float PercentOf(float part,float whole){
		// The result is truncated to a whole percent, e.g. part 20 of whole 40 gives 50.
		float result = (int)(part/(whole/100f));
		return result;
	
	}
	void UpdateGear(){
		float gearRange = 0;
		float gearOffset = 0;
        if (Input.GetAxis(StringTable.GetText272()) > 0)
        {
            if (!IsShifting)
            {
                // With GearSpeeds {0,40,80} at 60 km/h, the loop stops at i=1 with offset 20 and
                // range 40.
                for (int i = 0; i < GearSpeeds.Length - 1; i++)
                {
                    gearRange = GearSpeeds[i + 1] - GearSpeeds[i];
                    gearOffset = SpeedKmh - GearSpeeds[i];
                    if (GearSpeeds.Length <= currentGear + 1)
                    {
                        break;
                    }
                    if (SpeedKmh >= GearSpeeds[currentGear + 1])
                    {
                        if (currentGear == i)
                        {
                            IsShifting = true;
                        }
                    }
                    if (SpeedKmh < GearSpeeds[i + 1])
                    {
                        break;
                    }
                }
                // In that example PercentOf returns 50, so the ratio moves 10% of the gap per tick
                // toward 1.7.
                CurrentRatio = Mathf.Lerp(CurrentRatio, 1f + ratioStep * PercentOf(gearOffset, gearRange), 0.1f);
                if (CurrentRatio > MaxRatio)
                {
                    CurrentRatio = MaxRatio;
                }
                shiftTimer = 0;
            }
        }
        else
        {
            CurrentRatio = Mathf.Lerp(CurrentRatio, 1f, 0.05f);
            for (int i = 0; i < GearSpeeds.Length - 1; i++)
            {
                currentGear = i;
                if (SpeedKmh < GearSpeeds[i + 1])
                {
                    break;
                }
            }
        }

        if (IsShifting)
        {
            CurrentRatio = Mathf.Lerp(CurrentRatio, 1f, 0.01f);
            shiftTimer += Time.deltaTime;
            // The gear advances after 0.5 s of shifting; shiftTimer is reset only on later
            // throttle ticks outside a shift.
            if (shiftTimer > 0.5)
            {
                IsShifting = false;
                currentGear++;
            }
        }
        if (CurrentRatio < 1f)
        {
            CurrentRatio = 1f;
        }
    }
}
