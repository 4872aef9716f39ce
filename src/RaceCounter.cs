/*
 * Component state only: counts, two GameObject arrays and float fields, with no behavior.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RaceCounter : MonoBehaviour
{
	public int TotalRaces;

	/// <summary>
	/// Static: shared by all instances and not serialized.
	/// </summary>
	public static int RacesCompleted;

	public int CurrentRace;

	public int BestRace;

	public GameObject[] CheckpointsC;

	public GameObject[] CheckpointsD;

	public float RaceTimer;

	private float elapsedTime;
}
