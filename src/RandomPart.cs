/*
 * Runs from the "generate" context menu and fills a new root object, "partWheel", with a square
 * grid of randomly chosen PartPrefabs laid out on the X/Z plane.
 */
using UnityEngine;

public class RandomPart : MonoBehaviour {
	// Use this for initialization
	public GameObject[] SpecialPrefabs;
	public GameObject[] PartPrefabs;
	public int GridSize = 4;
	public float Spacing = 100f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    [ContextMenu("generate")]
	 public void GenerateGrid () {
        GameObject partWheel =new GameObject("partWheel");
        // Steps from -GridSize/2 to +GridSize/2 inclusive, so GridSize 4 gives -2 to 2, a 5×5 grid
        // of 25 parts.
        for(float i=- GridSize/2f;i<=GridSize/2f;i++){
            for(float j=- GridSize/2f;j<=GridSize/2f;j++){
             GameObject newGO = Instantiate<GameObject> (PartPrefabs[Random.Range(0,PartPrefabs.Length)]);
             newGO.transform.parent = partWheel.transform;
             // With Spacing 100, i=-2 and j=1 place a part at (-200, 0, 100).
             newGO.transform.localPosition = Vector3.right *Spacing*i + Vector3.forward*Spacing*j  ;
            }
        }
    }

}
