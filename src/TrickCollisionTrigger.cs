/*
 * Declares a MonoBehaviour component class that defines no fields or methods.
 */
using UnityEngine;

public class TrickCollisionTrigger : MonoBehaviour
{
}
