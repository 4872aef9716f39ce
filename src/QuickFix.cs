/*
 * Runs from the "Fix" context menu and swaps direct children of this object for prefab instances.
 * Children whose names contain "small_block_cutted4" become FirstPrefab and those with
 * "small_block_cutted1_1" become SecondPrefab, at the same position, rotation and parent. The
 * originals are then destroyed immediately.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuickFix : MonoBehaviour {
	// Use this for initialization
    public GameObject SecondPrefab ;
    public GameObject FirstPrefab  ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    [ContextMenu("Fix")]
	 public void FixParts () {
        // The children are copied into a list first because the new instances are parented here,
        // and the loop should see only the original children.
        List<Transform> childList = new List<Transform>();
         List<Transform> removeChildList = new List<Transform>();
        foreach (Transform child in transform) {
            childList.Add(child);
        }
        foreach (Transform child in childList) {
            if (child.name.Contains("small_block_cutted4")) {
                removeChildList.Add(child);
                Instantiate(FirstPrefab.gameObject, child.position, child.rotation).transform.parent = child.parent;
            } else if (child.name.Contains("small_block_cutted1_1")) {
                removeChildList.Add(child);
                Instantiate(SecondPrefab.gameObject, child.position, child.rotation).transform.parent = child.parent;
            }
        }
         // Destruction waits until all replacements are spawned, so no child is removed while the
         // list is still being walked.
         foreach (Transform child in removeChildList) {
            DestroyImmediate(child.gameObject);
        }
    }
}
