/*
 * Spawns spawnLimit random prefabs at start, each 1000 units away in a random direction, and
 * tallies them in a static count.
 */
using UnityEngine;
using System.Collections;

public class EnemyGenerator : MonoBehaviour {

	public GameObject[] spawnItems;
	public int spawnLimit=5;
	public static int numOfEnemies=0;
	// Use this for initialization
	void Start () {
		numOfEnemies = 0;
		for (int i = 0; i < spawnLimit; ++i) {
			spawnItem();
		}
	}
	
	void spawnItem() {
		GameObject g = (GameObject)Instantiate (spawnItems [Random.Range (0, spawnItems.Length)]);
		Vector3 spawnPlace = transform.position + Random.onUnitSphere * 1000;
		// A point below this object is raised to its height; one above is capped 100 units higher.
		spawnPlace.y = Mathf.Clamp (spawnPlace.y,transform.position.y,transform.position.y+100);
		g.transform.position = spawnPlace;
		++numOfEnemies;
	}
	
	IEnumerator loop()
	{
		yield return new WaitForSeconds(2);
		if(numOfEnemies < spawnLimit)
		{
			spawnItem();
		}
	}
}
