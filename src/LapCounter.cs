/*
 * Component state only: integer counts, two GameObject arrays and private floats.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LapCounter : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every instance.
	/// </summary>
	public static int TotalLaps;

	public static int LapsCompleted;

	public int CurrentLap;

	public int BestLap;

	public GameObject[] CheckpointsA;

	public GameObject[] CheckpointsB;

	private float elapsedTime;

	private float delayTime;
}
