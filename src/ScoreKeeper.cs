/*
 * Component state only: point counts, two GameObject arrays and float fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScoreKeeper : MonoBehaviour
{
	public int PointsA;

	/// <summary>
	/// Static: shared by all instances and not serialized.
	/// </summary>
	public static int SharedPointsA;

	public int PointsB;

	public int PointsC;

	public GameObject[] ScoreObjectsA;

	public GameObject[] ScoreObjectsB;

	public float ScoreTimer;

	private float elapsedTime;
}
