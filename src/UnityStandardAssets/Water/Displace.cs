using UnityEngine;

namespace UnityStandardAssets.Water
{
    // We need to be in edit mode so that we can turn on/off the keyword in edit mode (even when the component
    // is not enabled)

    [RequireComponent (typeof(WaterBase))]
    [ExecuteInEditMode]
    public class Displace : MonoBehaviour
    {
        /// <summary>
        /// A disabled component never gets OnEnable, so Awake applies the matching keyword pair
        /// itself.
        /// </summary>
        public void Awake()
        {
            if (enabled)
            {
                OnEnable ();
            }
            else
            {
                OnDisable ();
            }
        }

        public void OnEnable()
        {
            // Keywords are global to all shaders and are switched in pairs, so only one of them
            // stays on.
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
        }

        public void OnDisable()
        {
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
        }
    }
}
