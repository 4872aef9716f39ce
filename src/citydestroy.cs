/*
 * Keeps up to spawnLimit random prefabs alive around this object during a pending level: one
 * spawns at start, then a repeating coroutine prunes destroyed ones and spawns one per interval.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class citydestroy : MonoBehaviour {

	public GameObject[] spawnItems;
	public int spawnLimit=5;
	public static int numOfEnemies=0;
	static List<GameObject> enemies = new List<GameObject>();

	float interval;
	// Use this for initialization
	void Start () {
		if(GameManager.PendingLevel == -1)
		{
			Destroy(gameObject);
			return;
		}
		// The interval is 2/level seconds, e.g. 2 s at level 1 and 0.5 s at level 4.
		interval = 1.0f/GameManager.PendingLevel*2;
		spawnItem();
		StartCoroutine(loop ());
	}
	
	void spawnItem() {
		GameObject g = (GameObject)Instantiate (spawnItems [Random.Range (0, spawnItems.Length)]);
		Vector3 spawnPlace = transform.position + Random.onUnitSphere * 1000;
		spawnPlace.y = Mathf.Clamp (spawnPlace.y,transform.position.y,transform.position.y+100);
		g.transform.position = spawnPlace;
		enemies.Add(g);
		++numOfEnemies;
	}
	
	IEnumerator loop()
	{
		yield return new WaitForSeconds(interval);
		// Enemies that are gone no longer count, so spawning resumes below the limit.
		enemies.RemoveAll(e => !e);
		numOfEnemies = enemies.Count;
		if(numOfEnemies < spawnLimit)
		{
			spawnItem();
		}
		// Restarting itself keeps the check running every interval.
		StartCoroutine(loop ());
	}
}
