using UnityEngine;
using System.Collections;

public partial class DemoSceneCreator
{
	// Metres between two spawned objects along this object's forward axis.
	const float SpawnSpacing = 10f;

	// Spawns depth demo objects, one every SpawnInterval seconds, each an imposter one step
	// farther ahead of this object than the last, so the far ones turn into proxies.
	IEnumerator DemoScenesCoroutine(int depth)
	{
		for (int i = 0; i < depth; i++)
		{
			GameObject spawned = GameObject.CreatePrimitive(PrimitiveType.Cube);
			spawned.transform.position = transform.position + transform.forward * SpawnSpacing * (SpawnedObjects.Count + 1);
			spawned.AddComponent<Imposter>();
			SpawnedObjects.Add(spawned);
			yield return new WaitForSeconds(SpawnInterval);
		}
	}
}
