using UnityEngine;
using System;
 
[AddComponentMenu("UnityFS/Dynamics/Ground Effect")]

[RequireComponent(typeof(Wing))]
public class GroundEffect : AircraftAttachment {
	
	// evaluates normalized height to determine wing's lift coefficient multiplier
	public AnimationCurve GroundLiftCurve;
 
	// evaluates normalized height to determine wing's drag coefficient multiplier
	public AnimationCurve GroundDragCurve;
	
	// ray direction in local space of GameObject with these ground effects
	public Vector3 ProbeDirection = new Vector3(0, -1.0f, 0);
	
	// which layers take into account for height calculations
	public LayerMask ProbeLayers = 1;
	
	public float ProbeRange = 10.0f;
	
	public void Start(){
		// Normalized once so hit distances are in world units along the probe.
		ProbeDirection.Normalize();
	}
	
	public void  EvaluateGroundEffect (Vector3 v0min, Vector3 v0max, Vector3 v1max, Vector3 v1min, out float liftMultiplier, out float dragMultiplier) {
		// Without a hit within ProbeRange, both multipliers stay 1 and the coefficients are
		// unchanged.
		liftMultiplier = 1.0f;
		dragMultiplier = 1.0f;
		
		// Midpoints of the two edges, then the midpoint between them, give the probe origin at the
		// center of the quad.
		Vector3 half_edge_b2t = v1min + (v0min - v1min) * 0.5f;
		Vector3 half_edge_fl2fr = v1max + (v0max - v1max) * 0.5f;
		Vector3 rayOrigin = half_edge_b2t + (half_edge_fl2fr - half_edge_b2t) * 0.5f;
		// Average of the two edge lengths; a hit at this distance or further counts as fully out
		// of wing-height ground effect.
		float rayLength = ((v0min - v1min).magnitude + (v0max - v1max).magnitude) * 0.5f;
		float rayRangeMax = this.ProbeRange;
		
		// world space up vector
		Vector3 up = transform.rotation * ProbeDirection;
		
		// cast ray from center of wing in specified direction
		Ray ray = new Ray(rayOrigin, up);
		Debug.DrawLine(rayOrigin, rayOrigin + up * rayRangeMax, Color.white);
		
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit, rayRangeMax, ProbeLayers) == true) {
			// Cosine between the probe's reverse and the surface normal; clamped so slopes steeper
			// than 90 degrees count as no ground.
			float angleRatio = Vector3.Dot(-up, hit.normal);
			float angle = Mathf.Clamp(angleRatio, 0.0f, 1.0f);
			
			// normalize height over wing span
			float hwing = hit.distance / rayLength;
			hwing = Mathf.Clamp(hwing, 0.0f, 1.0f);
			
			// normalize raycast height
			float hray = hit.distance / this.ProbeRange;
			hray = Mathf.Clamp(hray, 0.0f, 1.0f);
			
			// A flat surface facing the wing gives angle 1, so ghwing equals hwing; a steep or
			// facing-away surface pushes the value toward 1, as if far from the ground.
			float ghwing = 1.0f - (1.0f - hwing) * angle;
			float ghray = 1.0f - (1.0f - hray) * angle;
			
			Debug.DrawLine(hit.point, hit.point + hit.normal * ghwing, Color.green);
			Debug.DrawLine(hit.point, hit.point + hit.normal * ghray, Color.red);

			liftMultiplier = GroundLiftCurve.Evaluate(ghwing);
			dragMultiplier = GroundDragCurve.Evaluate(ghray);
		}
	}
}
