/*
 * Holds water layer settings in public fields and defines no methods, so it only stores values.
 * The first nine public fields are each followed by a private Cache field of the same type. Two
 * GameObject fields follow with no partner, and then two more Cache pairs. Each of the remaining
 * 24 public fields is followed by an internal static Default field. Unity serializes only the
 * public fields, so Cache and Default values are not saved with a scene or prefab.
 */
using UnityEngine;

public class WaterLayerSettings : MonoBehaviour
{
    public float layerDepth;
    private float layerDepthCache;
    public bool layerVisible;
    private bool layerVisibleCache;
    public Color layerTint;
    private Color layerTintCache;
    public float layerBlend;
    private float layerBlendCache;
    public float layerScale;
    private float layerScaleCache;
    public Material layerMaterial;
    private Material layerMaterialCache;
    public Material layerOverlayMaterial;
    private Material layerOverlayMaterialCache;
    public Camera layerCamera;
    private Camera layerCameraCache;
    /// <summary>
    /// CameraClearFlags holds an enum value, not a camera; layerClearFlags, layerClearA and
    /// layerClearB all use this type.
    /// </summary>
    public CameraClearFlags layerClearFlags;
    private CameraClearFlags layerClearFlagsCache;
    /// <summary>
    /// layerObject and layerChildObject have no Cache partner, unlike the public fields before and
    /// after them.
    /// </summary>
    public GameObject layerObject;
    public GameObject layerChildObject;
    public AudioSource layerAudio;
    private AudioSource layerAudioCache;
    public Light layerLight;
    private Light layerLightCache;
    /// <summary>
    /// From here on, each internal static Default is shared by all WaterLayerSettings instances.
    /// Until assigned, it holds its type default: 0, false, a Color with four zero components, the
    /// enum's zero value, or null.
    /// </summary>
    public float layerSpeed;
    internal static float layerSpeedDefault;
    public float layerAmplitude;
    internal static float layerAmplitudeDefault;
    public bool layerFlip;
    internal static bool layerFlipDefault;
    public bool layerLoop;
    internal static bool layerLoopDefault;
    public Color layerColorA;
    internal static Color layerColorADefault;
    public Color layerColorB;
    internal static Color layerColorBDefault;
    public float layerOffsetX;
    internal static float layerOffsetXDefault;
    public float layerOffsetY;
    internal static float layerOffsetYDefault;
    public float layerRotation;
    internal static float layerRotationDefault;
    public float layerTiling;
    internal static float layerTilingDefault;
    /// <summary>
    /// Materials A to D are followed by the A and B pairs for cameras, clear flags, objects, audio
    /// sources and lights. This is the same order as the matching ripple fields in
    /// WaterRippleSettings.
    /// </summary>
    public Material layerMaterialA;
    internal static Material layerMaterialADefault;
    public Material layerMaterialB;
    internal static Material layerMaterialBDefault;
    public Material layerMaterialC;
    internal static Material layerMaterialCDefault;
    public Material layerMaterialD;
    internal static Material layerMaterialDDefault;
    public Camera layerCameraA;
    internal static Camera layerCameraADefault;
    public Camera layerCameraB;
    internal static Camera layerCameraBDefault;
    public CameraClearFlags layerClearA;
    internal static CameraClearFlags layerClearADefault;
    public CameraClearFlags layerClearB;
    internal static CameraClearFlags layerClearBDefault;
    public GameObject layerObjectA;
    internal static GameObject layerObjectADefault;
    public GameObject layerObjectB;
    internal static GameObject layerObjectBDefault;
    public AudioSource layerAudioA;
    internal static AudioSource layerAudioADefault;
    public AudioSource layerAudioB;
    internal static AudioSource layerAudioBDefault;
    public Light layerLightA;
    internal static Light layerLightADefault;
    public Light layerLightB;
    internal static Light layerLightBDefault;
}
