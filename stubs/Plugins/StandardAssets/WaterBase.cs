// Stand-in for Standard Assets' WaterBase, the water component that Displace and GerstnerDisplace require on their object.
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public class WaterBase : MonoBehaviour
	{
	}
}
