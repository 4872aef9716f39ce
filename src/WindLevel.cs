/*
 * Holds a list of wind gust directions set in the Inspector.
 */
using UnityEngine;

public class WindLevel : MonoBehaviour {

	public Vector3[] GustDirections;

}
