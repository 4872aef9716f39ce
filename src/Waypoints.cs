/*
 * Holds a list of points, authored relative to this transform and turned into world space at
 * Start.
 */
using UnityEngine;

public class Waypoints : MonoBehaviour {

	public Vector3[] Points;
	private int curLoc;

	public void Start ()
	{
		for (int i = 0; i < Points.Length; i++)
		{
			// After this runs, GetPoint returns world positions.
			Points[i] = transform.TransformPoint(Points[i]);
		}
	}

	public bool IsOutOfRange (int a)
	{
		return Points.Length <= a;
	}

	public Vector3 GetPoint(int a)
	{
		return Points[a];
	}

	[ContextMenu ("set")]
	public void CaptureChildPoints() 
	{
		// Reads from a child named "Waypoints" if there is one, else from the object's own
		// children.
		Transform target = this.transform.Find("Waypoints");
		if (target == null) {
			target = this.transform;
		}

		Points = new Vector3[target.childCount];
		for (int i = 0; i < target.childCount; i++) {
			Points[i] = target.GetChild(i).localPosition;
		}
	}
}
