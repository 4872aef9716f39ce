// Stand-in for Standard Assets' ImageEffectBase, the base of the camera image effects built on one shader (DioEffect, wTirl); they call none of its members.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
}
