/*
 * Declares a MonoBehaviour component class that defines no members of its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class uMltiCam : MonoBehaviour
{
}
