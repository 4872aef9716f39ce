/*
 * A page registered by Key, with Previous linking back-navigation.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class NavigationObject : MonoBehaviour {
    public string Key;

    [HideInInspector]
    public NavigationObject Previous;
}
