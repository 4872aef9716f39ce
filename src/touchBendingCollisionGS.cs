/*
 * Bends an object's rendered shape through a shader when trigger colliders with an enabled
 * touchBendingPlayerListener touch it. A first contact swaps in the bent material and starts a
 * damped wave. A second contact during that wave runs its own wave, multiplies both rotations into
 * one curve matrix, and blends the glow position from the first contact to the second. Trigger
 * exits stop driving a wave so it settles over duration. Once the first wave settles, the second
 * is copied into the first slot, and when nothing remains the resting shared material returns.
 */
using UnityEngine;

[AddComponentMenu("AFS/Touch Bending/CollisionGS")]

public class touchBendingCollisionGS : MonoBehaviour
{
//===============================================================================
//  Exposed properties

    public Material restingMaterial;
    public Material bentMaterial;
    /// <summary>
    /// Length of each wave in its own time units; a wave's counter advances faster than real time
    /// while its contact stays and its speed exceeds 1.
    /// </summary>
    public float duration = 5.0f;
    public float bendAmount = 10.0f;
    public float glowStrength = 0.3f;

//===============================================================================
//  Runtime variables
    
    private int     contactObject1;
    private int     contactObject2;

    private Transform objectTransform;

    private	Renderer 	rendererObject;
    private Matrix4x4	matrixObject;
    private Vector3		localBendingAxis1;
    private Vector3		localBendingAxis2;
    private bool		passes1 = false;
    private bool		passes2 = false;
    private float		passAmount1;
    private float		passAmount2;

    private float		curveAmount1;
    private float		curveAmount2;

    private float		bendAmount1;
    private float		bendAmount2;
    private float		bendTarget1;
    private float		bendTarget2;

    private float 		timeAmount1;
    private float 		timeAmount2;

    /// <summary>
    /// done1 is false from the first contact until ResetMaterial; transition1 is true while a
    /// second contact is tracked alongside the first.
    /// </summary>
    private bool		done1 = true;
    private bool		transition1 = false;
    private bool		finished1 = true;
    private bool		finished2 = true;

    private float		durationDiff;

    private touchBendingPlayerListener p1;
    private Vector3		axis1;
    private float		speed1;

    private touchBendingPlayerListener p2;
    private Vector3		axis2;
    private float		speed2;

//===============================================================================

    void Awake ()
    {
    	objectTransform = transform;
      	rendererObject = GetComponent<Renderer>();
    }

    void Start ()
    {
    	rendererObject.sharedMaterial = restingMaterial;
    }

    void OnTriggerEnter (Collider other)
	{
		touchBendingPlayerListener other1 = other.GetComponent<touchBendingPlayerListener> ();
		if (other1 != null && other1.enabled)
		{	
			if (done1)
			{
				contactObject1 = other.GetInstanceID();
				// Releases the renderer's current material instance before bentMaterial is
				// assigned.
				Destroy(rendererObject.material);
					
				p1 = other1;
		    	axis1 = p1.TargetLocalPos;
		    	speed1 = p1.TargetSpeed;
		    	bendTarget1 = speed1;
		    	rendererObject.material = bentMaterial;
		    	rendererObject.material.SetVector("_ObjectSpherePos", 
		    		new Vector4(objectTransform.position.x, objectTransform.position.y, objectTransform.position.z, 0.0f));
		    	localBendingAxis1 = p1.TargetLocalPos;
				// The bend axis is the contact's target position turned 90 degrees about Y, so
				// (1,0,0) becomes (0,0,-1).
				localBendingAxis1 = Quaternion.Euler(0.0f, 90.0f, 0.0f) * localBendingAxis1;
				timeAmount1 = 0.0f;
				done1 = false;
				passes1 = false;
				// A curveAmount of 1 marks a contact still present; OnTriggerExit sets it to 0,
				// the value the bend then relaxes toward.
				curveAmount1 = 1.0f;
				bendAmount1 = curveAmount1;
				finished1 = false;
			} else {
				if (transition1)
				{
					// A third overlapping contact pushes the older second one into slot 1, so slot
					// 2 always holds the newest contact.
					PromoteSecondToFirst ();
				}
				contactObject2 = other.GetInstanceID();

				p2 = other1;
				axis2 = p2.TargetLocalPos;
		    	speed2 = p2.TargetSpeed;
		    	bendTarget2 = speed2;

		    	localBendingAxis2 = axis2;
		    	localBendingAxis2 = Quaternion.Euler(0.0f, 90.0f, 0.0f) * localBendingAxis2;
		    	timeAmount2 = 0.0f;
				passes2 = false;
				curveAmount2 = 1.0f;
				bendAmount2 = curveAmount2;
				finished2 = false;
		
		    	// Time left in the first wave when the second starts, e.g. duration 5 and
		    	// timeAmount1 2 give 3; it paces the glow blend.
		    	durationDiff = duration - timeAmount1;
				transition1 = true;
			}
		}
	}

	void OnTriggerExit (Collider other)
	{
		// After a promotion both slots can hold the same collider, and then one exit releases
		// both; any collider not matching slot 1 is treated as slot 2.
		if (contactObject1 != contactObject2)
		{
			if (other.GetInstanceID() == contactObject1)
			{
				passes1 = true;
				curveAmount1 = 0.0f;
			} else {
				passes2 = true;
				curveAmount2 = 0.0f;
			}
		} else {
			passes1 = true;
			curveAmount1 = 0.0f;
			passes2 = true;
			curveAmount2 = 0.0f;
		}
	}

    void Update ()
    {
	    if (!done1)
		{
			speed1 = p1.TargetSpeed;
		
			// The easing factor grows with elapsed time, so the bend converges faster late in the
			// wave.
			bendAmount1 = Mathf.Lerp (bendAmount1, curveAmount1, timeAmount1 / duration);
			passAmount1 = EvaluateFirstWave(timeAmount1);
			if (!transition1)
			{
				// finished1 is only set by EvaluateFirstWave after duration has passed with the
				// contact gone and the wave output at zero.
				if (finished1 && curveAmount1 == 0.0f)
				{
					ResetMaterial();
				} else {
					// Angle per axis in degrees = axis component × contact speed × bendAmount ×
					// wave; axis (0,0,-1), speed 1, bendAmount 10 and wave 0.5 give -5 degrees
					// about Z.
					Quaternion qX1Axis = Quaternion.Euler (localBendingAxis1 * (bendTarget1 * bendAmount) * passAmount1);
					matrixObject.SetTRS( Vector3.zero, qX1Axis, new Vector3(1.0f, 1.0f, 1.0f));
					rendererObject.material.SetMatrix("_CurveMatrix", matrixObject);
					rendererObject.material.SetVector("_ObjectSpherePos", 
						new Vector4(axis1.x, axis1.y, axis1.z, speed1 * passAmount1 * glowStrength));
					if (passes1)
					{
						// After exit the wave runs at real time; while touching, the time is
						// scaled by the listener's current speed.
						timeAmount1 += Time.deltaTime;
					} else {
						timeAmount1 += Time.deltaTime * speed1;
					}
				}
			}
			else if (finished1 && curveAmount1 == 0.0f)
			{
				// The first wave has settled, so the second takes over slot 1 and this frame runs
				// the single-wave path on it.
				PromoteSecondToFirst();
				transition1 = false;

				speed1 = p1.TargetSpeed;
			
				bendAmount1 = Mathf.Lerp (bendAmount1, curveAmount1, timeAmount1 / duration);
				passAmount1 = EvaluateFirstWave(timeAmount1);
				if (finished1 && curveAmount1 == 0.0f)
				{
					ResetMaterial();
				} else {
					Quaternion qX1Axis = Quaternion.Euler (localBendingAxis1 * (bendTarget1 * bendAmount) * passAmount1);
					matrixObject.SetTRS( Vector3.zero, qX1Axis, new Vector3(1.0f, 1.0f, 1.0f));
					rendererObject.material.SetMatrix("_CurveMatrix", matrixObject);
					rendererObject.material.SetVector("_ObjectSpherePos", 
						new Vector4(axis1.x, axis1.y, axis1.z, speed1 * passAmount1 * glowStrength));
					if (passes1)
					{
						timeAmount1 += Time.deltaTime;
					} else {
						timeAmount1 += Time.deltaTime * speed1;
					}
				}
			}
			else
			{
				speed2 = p2.TargetSpeed;
			
				bendAmount2 = Mathf.Lerp (bendAmount2, curveAmount2, timeAmount2 / duration);
				passAmount2 = EvaluateSecondWave(timeAmount2);
				if (finished2 && curveAmount2 == 0.0f)
				{
					// Only the transition ends here; slot 1 then continues alone on later frames.
					transition1 = false;
				} else {
					Quaternion qX1Axis = Quaternion.Euler (localBendingAxis1 * (bendTarget1 * bendAmount) * passAmount1);
					Quaternion qX2Axis = Quaternion.Euler (localBendingAxis2 * (bendTarget2 * bendAmount) * passAmount2);
					// The combined rotation applies the first wave's rotation followed by the
					// second's.
					qX1Axis *= qX2Axis;
					matrixObject.SetTRS( Vector3.zero, qX1Axis, new Vector3(1.0f, 1.0f, 1.0f));
					rendererObject.material.SetMatrix("_CurveMatrix", matrixObject);
					// The blend reaches the second contact when timeAmount2 hits one eighth of
					// durationDiff (0.375 for 3); the small constant keeps a zero durationDiff
					// from dividing by zero.
					rendererObject.material.SetVector("_ObjectSpherePos", 
						Vector4.Lerp(new Vector4(axis1.x, axis1.y, axis1.z, speed1 * passAmount2 * glowStrength),
							new Vector4(axis2.x, axis2.y, axis2.z, speed2 * passAmount2 * glowStrength),
							timeAmount2 / (durationDiff + 0.0001f) * 8.0f));
					if (passes1)
					{
						timeAmount1 += Time.deltaTime;
					} else {
						timeAmount1 += Time.deltaTime * speed1;
					}
					if (passes2)
					{
						timeAmount2 += Time.deltaTime;
					} else {
						timeAmount2 += Time.deltaTime * speed2;
					}
				}
			}
		}
    }

    public float EvaluateFirstWave (float time)
    {
		if (time / duration >= 1.0f)
		{
			if (passAmount1 == 0.0f && passes1)
				finished1 = true;
			return curveAmount1;
		} else {
			// A damped sine fading into bendAmount1 as sqrt(t/duration) rises; with duration 5, t
			// 1.25 and bendAmount1 1 it gives about 1.46, and at t 0 it gives 0.
			return Mathf.Lerp (Mathf.Sin(time * 10.0f / duration) / (time + 1.25f)	* 8.0f,
			        bendAmount1, 
			        Mathf.Sqrt(time / duration));
		}
    }

    public float EvaluateSecondWave (float time)
    {
		// Same curve as EvaluateFirstWave, using and updating only slot-2 state.
		if (time / duration >= 1.0f)
		{
			if (passAmount2 == 0.0f && passes2)
				finished2 = true;
			return curveAmount2;
		} else {
			return Mathf.Lerp (Mathf.Sin(time * 10.0f / duration) / (time + 1.25f)	* 8.0f,
			        bendAmount2, 
			        Mathf.Sqrt(time / duration));
		}
    }

    public void PromoteSecondToFirst ()
    {
		// Slot-2 fields keep their values; they are overwritten at the next second contact.
		contactObject1 = contactObject2;

    	p1 = p2;
		axis1 = axis2;
    	speed1 = speed2;
    	bendTarget1 = bendTarget2;

    	bendAmount1 = bendAmount2;
    	curveAmount1 = curveAmount2;
    	passAmount1 = passAmount2;
    	passes1 = passes2;
    	finished1 = finished2;

    	localBendingAxis1 = localBendingAxis2;
    	timeAmount1 = timeAmount2;
    }

    public void ResetMaterial ()
    {
		// Once done1 is true, Update does nothing until the next contact.
		DestroyImmediate(rendererObject.material);
		rendererObject.sharedMaterial = restingMaterial;
        done1 = true;
        transition1 = false;
    }
}
