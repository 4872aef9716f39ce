/*
 * Slides the pedal along pedalAxis from its starting local position by input axis times travel,
 * rebuilt from that base each frame; axis 0.5 with travel 0.1 moves 0.05.
 */
using UnityEngine;

[AddComponentMenu("UnityFS/Cockpit/Rudder Pedal")]
public class RudderPedal : MonoBehaviour
{
	public Vector3 pedalAxis = Vector3.forward;
	public float travel = 0.1f;
	
	[HideInInspector]
	public InputController input = new InputController();
	
	private Vector3 basePosition = Vector3.zero;
	
	private void Start()
	{
		basePosition = transform.localPosition;
		pedalAxis.Normalize();
	}
	
	private void Update()
	{
		float y = input.GetAxis() * travel;
		transform.localPosition = basePosition;
		transform.localPosition += pedalAxis * y;
	}
}
