/*
 * Empty component that runs in edit mode, listed under a helper menu.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("UnityFS/Helpers/Mirror Wing")]
public class MirrorWing : MonoBehaviour {}
