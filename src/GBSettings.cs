/*
 * Holds inspector-editable settings and, when drawGizmos is on, draws a wire sphere in the scene
 * view whose size follows mode and whose color follows isBlocked. Sphere mode draws at
 * gizmoRadius, and Point mode draws a small fixed marker.
 */
using UnityEngine;

using System.Collections.Generic;

public class GBSettings : MonoBehaviour {

	public float gizmoRadius					= 10f;
	public float scanInterval					= 1f;
	public float sampleRate						= 1f;
	public float blendRadius					= 5f;
	
	public bool autoUpdate						= true;

	public bool smoothTransitions				= true;

	public Vector3 rotationOffset				= new Vector3(0f, 360f, 0f);
	public float minStep						= 0.1f;
	public float searchRange					= 8f;
	public float lerpSpeed						= 0.1f;
	public float heightOffset					= 5f;
	public float tolerance						= 0.1f;
	public float cullDistance					= 5f;
	
	public float minAngle 						= -2.5f;
	public float maxAngle 						= 2.5f;
	
	public float skinWidth						= 0.1f;
	
	public float maxBlendDistance				= 50f;

	public bool 	useRaycast					= false;
	public bool 	useGravity					= false;
	public float	maxDistance					= 0f;
	public bool 	ignoreTriggers				= false;
	public bool 	drawHits					= false;
	public bool		isActive					= false;
	public bool 	isBlocked					= false;
	public enum RaycastMode {Sphere, Point}
	public RaycastMode mode						= RaycastMode.Sphere;

	public GameObject targetObject 				= null;

	/// <summary>
	/// Center of the gizmo sphere, read as given rather than taken from this object's transform.
	/// </summary>
	public Vector3	gizmoCenter					= Vector3.zero;

	public bool		drawGizmos					= false;

	public List<GameObject>			ignoredObjects;
	public List<string>				ignoredTags;

	/// <summary>
	/// Unity calls this while drawing the editor scene view, so the gizmo reflects field values as
	/// they change.
	/// </summary>
	private void OnDrawGizmos()
	{
		if (drawGizmos)
		{
			if (mode == RaycastMode.Sphere)
			{
				// Blocked shows red in both modes; only the unblocked color tells the modes apart.
				if (!isBlocked)
				{
					Gizmos.color = Color.green;
				}
				else
				{
					Gizmos.color = Color.red;
				}
				Gizmos.DrawWireSphere(gizmoCenter, gizmoRadius);
			}
			else if (mode == RaycastMode.Point)
			{
				if (!isBlocked)
				{
					Gizmos.color = Color.cyan;
				}
				else
				{
					Gizmos.color = Color.red;
				}
				// Fixed radius of 0.3, so gizmoRadius has no effect in Point mode.
				Gizmos.DrawWireSphere(gizmoCenter, 0.3f);
			}
		}
	}
}
