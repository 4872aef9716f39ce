/*
 * Destroys its game object when the level with the configured index finishes loading.
 */
using UnityEngine;

public class DestroyOnLevel : MonoBehaviour {

	public int LevelToDestroyOn;

	void OnLevelWasLoaded(int level){

		if (level == LevelToDestroyOn) {
			Destroy (this.gameObject);
		}
	}
}
