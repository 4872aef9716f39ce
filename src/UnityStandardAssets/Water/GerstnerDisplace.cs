using UnityEngine;


namespace UnityStandardAssets.Water
{
    // We need to be in edit mode so that we can turn on/off the keyword in edit mode (even when the component
    // is not enabled)

    [RequireComponent (typeof(WaterBase))]
    [ExecuteInEditMode]
    public class GerstnerDisplace : Displace
    {
    }
}
