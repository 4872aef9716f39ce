using UnityEngine;

[AddComponentMenu("UnityFS/Dynamics/Wing")]
[RequireComponent(typeof(Aerofoil))]
public class Wing : AircraftAttachment {
	// The wing lies flat on this GameObject: span along local x, chord along local z, centred on it.
	public float Span = 10.0f;
	public float Chord = 1.0f;
	
	// number of spanwise sections, each with its own airflow, lift and drag
	public int sections = 1;
	
	public float AirDensity = 1.225f;
	
	// angle of attack over the wing, averaged over its sections
	[HideInInspector]
	public float aoADeg;
	
	private Aerofoil aerofoil;
	private GroundEffect groundEffect;
	private PropWash propWash;
	private Rigidbody body;
	
	public void Start () {
		aerofoil = GetComponent<Aerofoil>();
		groundEffect = GetComponent<GroundEffect>();
		propWash = GetComponent<PropWash>();
		body = GetComponentInParent<Rigidbody>();
	}
	
	public void FixedUpdate () {
		float sectionSpan = Span / sections;
		float area = sectionSpan * Chord;
		float aoaSum = 0.0f;
		
		for (int i = 0; i < sections; i++) {
			// section corners: v0 and v1 on its two spanwise edges, min at the trailing and max at the leading edge
			float x0 = -Span * 0.5f + sectionSpan * i;
			float x1 = x0 + sectionSpan;
			Vector3 v0min = transform.TransformPoint(new Vector3(x0, 0, -Chord * 0.5f));
			Vector3 v0max = transform.TransformPoint(new Vector3(x0, 0, Chord * 0.5f));
			Vector3 v1max = transform.TransformPoint(new Vector3(x1, 0, Chord * 0.5f));
			Vector3 v1min = transform.TransformPoint(new Vector3(x1, 0, -Chord * 0.5f));
			Vector3 center = (v0min + v0max + v1max + v1min) * 0.25f;
			
			// air over the section: the section's own motion against it, plus the engine's wash where flagged
			Vector3 airflow = -body.GetPointVelocity(center);
			if (propWash != null && propWash.enabled && propWash.WashSamples[i]) {
				Vector3 wash = propWash.GetWashOrigin();
				if (wash.magnitude > propWash.WashThreshold) {
					airflow += wash;
				}
			}
			
			// spanwise flow makes no lift; the angle is from the chord, positive with the air coming from below
			Vector3 localFlow = transform.InverseTransformDirection(airflow);
			localFlow.x = 0.0f;
			float aoa = Mathf.Atan2(localFlow.y, -localFlow.z) * Mathf.Rad2Deg;
			aoaSum += aoa;
			
			float speedSqr = localFlow.sqrMagnitude;
			if (speedSqr < 0.0001f) {
				continue;
			}
			
			float liftMultiplier = 1.0f;
			float dragMultiplier = 1.0f;
			if (groundEffect != null && groundEffect.enabled) {
				groundEffect.EvaluateGroundEffect(v0min, v0max, v1max, v1min, out liftMultiplier, out dragMultiplier);
			}
			
			float q = 0.5f * AirDensity * speedSqr * area;
			float lift = aerofoil.LiftCurve.Evaluate(aoa) * liftMultiplier * q;
			float drag = aerofoil.DragCurve.Evaluate(aoa) * dragMultiplier * q;
			
			// lift across the flow in the wing's chord plane, drag along the flow
			Vector3 flowDirection = transform.TransformDirection(localFlow).normalized;
			Vector3 liftDirection = Vector3.Cross(transform.right, flowDirection);
			body.AddForceAtPosition(liftDirection * lift + flowDirection * drag, center);
		}
		
		aoADeg = aoaSum / sections;
	}
}
