/*
 * Draws editor-only debug lines for every MeshFilter under this object, using settings read each
 * frame from the CombineChildrenAFS on the same object. For each child it casts a short downward
 * ray centred on the child's position. A hit draws the ray span in green and the hit normal in
 * red. A miss draws a yellow up vector.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[ExecuteInEditMode]
public class DebugNormalsInEditmode : MonoBehaviour
{
    private CombineChildrenAFS combineChildren;

    private void Update()
    {

       	// Runs only outside play mode, where ExecuteInEditMode drives Update on editor refreshes,
       	// so the 0.1 s lines are redrawn each refresh.
       	if (!Application.isPlaying)
	{
        combineChildren = GetComponent<CombineChildrenAFS>();
		Component[] componentsInChildren = GetComponentsInChildren(typeof (MeshFilter));
		for (int i = 0; i < componentsInChildren.Length; i ++)
		{
			Renderer component = componentsInChildren[i].GetComponent<Renderer>();
			Vector3 vector = component.transform.position;
			// A negative distance is written back to the component as 0.01, so this view changes
			// the stored setting.
			if (combineChildren.RaycastDistance < 0f)
			{
				combineChildren.RaycastDistance = 0.01f;
			}
			RaycastHit raycastHit;
			// The ray starts half the distance above the position and spans the full distance, so
			// a distance of 2 tests from 1 above to 1 below.
			if (Physics.Raycast(vector + Vector3.up * combineChildren.RaycastDistance * 0.5f, Vector3.down, out raycastHit, combineChildren.RaycastDistance))
			{
				Debug.DrawLine(vector + Vector3.up * combineChildren.RaycastDistance * 0.5f, vector - combineChildren.RaycastDistance * Vector3.up * 0.5f, Color.green, 0.1f, false);
				Debug.DrawLine(vector, vector + 1f * raycastHit.normal, Color.red, 0.1f, false);
				if (combineChildren.AlignTerrain)
				{
					// The hit point relative to the terrain origin is divided by the terrain width
					// to get normalized coordinates; e.g. 250 along x on a 500-wide terrain gives
					// 0.5.
					Vector3 vector2 = (raycastHit.point - combineChildren.AlignTerrain.transform.position) / combineChildren.AlignTerrain.terrainData.size.x;
					if (raycastHit.transform.gameObject.name == combineChildren.AlignTerrain.name)
					{
						if (combineChildren.DebugDraw)
						{
							Debug.DrawLine(vector, vector + combineChildren.AlignTerrain.terrainData.GetInterpolatedNormal(vector2.x, vector2.z), Color.blue, 5f, false);
						}
						raycastHit.normal = combineChildren.AlignTerrain.terrainData.GetInterpolatedNormal(vector2.x, vector2.z);
					}
				}
			}
			else
			{
				raycastHit.normal = new Vector3(0f, 1f, 0f);
				Debug.DrawLine(vector, vector + 1f * raycastHit.normal, Color.yellow, 0.1f, false);
			}
		}
	}
    }
}
