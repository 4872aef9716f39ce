/*
 * Base class for objects that act when Interact is called.
 */
using UnityEngine;

public abstract class Interactable : MonoBehaviour
{ 
	public abstract void Interact();
}
