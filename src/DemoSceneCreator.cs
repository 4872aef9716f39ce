/*
 * Starts a DemoScenesCoroutine with SpawnCount as its depth when the scene starts, and again on
 * each Reset call.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class DemoSceneCreator : MonoBehaviour
{
	public DebugOverlay InfoPanel;

	public List<GameObject> SpawnedObjects = new List<GameObject>();
	public float SpawnInterval = 10f;
	public int SpawnCount = 10;

	// Use this for initialization
	void Start()
	{
		StartSpawning(SpawnCount);
	}

	/// <summary>
	/// Each call starts another coroutine without stopping earlier ones.
	/// </summary>
	public void StartSpawning(int Depth)
	{
		StartCoroutine (DemoScenesCoroutine(Depth));
	}

	public void Reset()
	{
		StartSpawning(SpawnCount);
	}


	// Update is called once per frame
	void Update()
	{

	}
}
