/*
 * Declares a MonoBehaviour component class that defines no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class EdgeDetector : MonoBehaviour
{
}
