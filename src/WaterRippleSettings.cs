/*
 * Holds ripple settings in public fields and defines no methods, so it only stores values. Eleven
 * public fields are each followed by a private Cache field of the same type, and two GameObject
 * fields have no partner. Each of the other 96 public fields is followed by an internal static
 * Default field. Unity serializes only the public fields; the private Cache and static Default
 * fields are not saved with a scene or prefab.
 */
using UnityEngine;

public class WaterRippleSettings : MonoBehaviour
{
    /// <summary>
    /// From here to rippleLight, each public field sits just before its private Cache partner of
    /// the same type. The fields up to rippleLightB match WaterLayerSettings field for field, with
    /// ripple in place of layer.
    /// </summary>
    public float rippleDepth;
    private float rippleDepthCache;
    public bool rippleVisible;
    private bool rippleVisibleCache;
    public Color rippleTint;
    private Color rippleTintCache;
    public float rippleBlend;
    private float rippleBlendCache;
    public float rippleScale;
    private float rippleScaleCache;
    public Material rippleMaterial;
    private Material rippleMaterialCache;
    public Material rippleOverlayMaterial;
    private Material rippleOverlayMaterialCache;
    public Camera rippleCamera;
    private Camera rippleCameraCache;
    public CameraClearFlags rippleClearFlags;
    private CameraClearFlags rippleClearFlagsCache;
    /// <summary>
    /// rippleObject and rippleChildObject are the only public fields in this class with no partner
    /// field. As GameObject references, they read as null until assigned in the Inspector.
    /// </summary>
    public GameObject rippleObject;
    public GameObject rippleChildObject;
    public AudioSource rippleAudio;
    private AudioSource rippleAudioCache;
    public Light rippleLight;
    private Light rippleLightCache;
    /// <summary>
    /// From here to the end, each public field is followed by an internal static Default of the
    /// same type. Because it is static, one value is shared by every WaterRippleSettings instance,
    /// separate from the WaterLayerSettings Defaults. Until code assigns it, it holds the type
    /// default: 0, false, a Color with all four components 0, the zero value of CameraClearFlags,
    /// or null.
    /// </summary>
    public float rippleSpeed;
    internal static float rippleSpeedDefault;
    public float rippleAmplitude;
    internal static float rippleAmplitudeDefault;
    public bool rippleFlip;
    internal static bool rippleFlipDefault;
    /// <summary>
    /// rippleLoop is the unlettered member of a loop family that continues with rippleLoopA to
    /// rippleLoopD further down.
    /// </summary>
    public bool rippleLoop;
    internal static bool rippleLoopDefault;
    /// <summary>
    /// The Color fields come in lettered groups spread through the class: A and B here, C and D
    /// later, then E to H, eight in all. Color is a struct, so each Default holds its own copy of
    /// the four floats.
    /// </summary>
    public Color rippleColorA;
    internal static Color rippleColorADefault;
    public Color rippleColorB;
    internal static Color rippleColorBDefault;
    public float rippleOffsetX;
    internal static float rippleOffsetXDefault;
    public float rippleOffsetY;
    internal static float rippleOffsetYDefault;
    public float rippleRotation;
    internal static float rippleRotationDefault;
    public float rippleTiling;
    internal static float rippleTilingDefault;
    /// <summary>
    /// The material fields are lettered A to P across three blocks, sixteen in all, and each has
    /// its own static Default reference.
    /// </summary>
    public Material rippleMaterialA;
    internal static Material rippleMaterialADefault;
    public Material rippleMaterialB;
    internal static Material rippleMaterialBDefault;
    public Material rippleMaterialC;
    internal static Material rippleMaterialCDefault;
    public Material rippleMaterialD;
    internal static Material rippleMaterialDDefault;
    /// <summary>
    /// Cameras, clear flags, objects, audio sources and lights each run from A to H across three
    /// blocks, eight of each. Every block lists them in the order camera, clear flags, object,
    /// audio, light.
    /// </summary>
    public Camera rippleCameraA;
    internal static Camera rippleCameraADefault;
    public Camera rippleCameraB;
    internal static Camera rippleCameraBDefault;
    /// <summary>
    /// These fields hold CameraClearFlags enum values, not Camera references.
    /// </summary>
    public CameraClearFlags rippleClearA;
    internal static CameraClearFlags rippleClearADefault;
    public CameraClearFlags rippleClearB;
    internal static CameraClearFlags rippleClearBDefault;
    /// <summary>
    /// A static GameObject Default is not owned by this component. Unity's == operator treats it as
    /// null once the referenced object is destroyed.
    /// </summary>
    public GameObject rippleObjectA;
    internal static GameObject rippleObjectADefault;
    public GameObject rippleObjectB;
    internal static GameObject rippleObjectBDefault;
    public AudioSource rippleAudioA;
    internal static AudioSource rippleAudioADefault;
    public AudioSource rippleAudioB;
    internal static AudioSource rippleAudioBDefault;
    public Light rippleLightA;
    internal static Light rippleLightADefault;
    public Light rippleLightB;
    internal static Light rippleLightBDefault;
    /// <summary>
    /// rippleWidth and rippleHeight open the fields that have no counterpart in WaterLayerSettings;
    /// none of the fields from here on appears there.
    /// </summary>
    public float rippleWidth;
    internal static float rippleWidthDefault;
    public float rippleHeight;
    internal static float rippleHeightDefault;
    /// <summary>
    /// rippleEnabled and rippleActive are plain bool fields, not Behaviour.enabled or
    /// GameObject.activeSelf. Setting them alone does not enable this component or activate its
    /// object.
    /// </summary>
    public bool rippleEnabled;
    internal static bool rippleEnabledDefault;
    public bool rippleActive;
    internal static bool rippleActiveDefault;
    public Color rippleColorC;
    internal static Color rippleColorCDefault;
    public Color rippleColorD;
    internal static Color rippleColorDDefault;
    /// <summary>
    /// Strength, damping, frequency and decay are plain floats with no range attribute, so the
    /// Inspector accepts any value, including negative ones.
    /// </summary>
    public float rippleStrength;
    internal static float rippleStrengthDefault;
    public float rippleDamping;
    internal static float rippleDampingDefault;
    public float rippleFrequency;
    internal static float rippleFrequencyDefault;
    public float rippleDecay;
    internal static float rippleDecayDefault;
    /// <summary>
    /// Materials E to H continue the lettered material family begun by A to D above.
    /// </summary>
    public Material rippleMaterialE;
    internal static Material rippleMaterialEDefault;
    public Material rippleMaterialF;
    internal static Material rippleMaterialFDefault;
    public Material rippleMaterialG;
    internal static Material rippleMaterialGDefault;
    public Material rippleMaterialH;
    internal static Material rippleMaterialHDefault;
    public Camera rippleCameraC;
    internal static Camera rippleCameraCDefault;
    public Camera rippleCameraD;
    internal static Camera rippleCameraDDefault;
    public CameraClearFlags rippleClearC;
    internal static CameraClearFlags rippleClearCDefault;
    public CameraClearFlags rippleClearD;
    internal static CameraClearFlags rippleClearDDefault;
    public GameObject rippleObjectC;
    internal static GameObject rippleObjectCDefault;
    public GameObject rippleObjectD;
    internal static GameObject rippleObjectDDefault;
    public AudioSource rippleAudioC;
    internal static AudioSource rippleAudioCDefault;
    public AudioSource rippleAudioD;
    internal static AudioSource rippleAudioDDefault;
    public Light rippleLightC;
    internal static Light rippleLightCDefault;
    public Light rippleLightD;
    internal static Light rippleLightDDefault;
    /// <summary>
    /// Delay, lifetime, spread and fade are plain floats; this class enforces no unit or range on
    /// them.
    /// </summary>
    public float rippleDelay;
    internal static float rippleDelayDefault;
    public float rippleLifetime;
    internal static float rippleLifetimeDefault;
    public float rippleSpread;
    internal static float rippleSpreadDefault;
    public float rippleFade;
    internal static float rippleFadeDefault;
    /// <summary>
    /// rippleLoopA to rippleLoopD are separate from rippleLoop above, and each has its own Default.
    /// </summary>
    public bool rippleLoopA;
    internal static bool rippleLoopADefault;
    public bool rippleLoopB;
    internal static bool rippleLoopBDefault;
    public bool rippleLoopC;
    internal static bool rippleLoopCDefault;
    public bool rippleLoopD;
    internal static bool rippleLoopDDefault;
    public Color rippleColorE;
    internal static Color rippleColorEDefault;
    public Color rippleColorF;
    internal static Color rippleColorFDefault;
    public Color rippleColorG;
    internal static Color rippleColorGDefault;
    public Color rippleColorH;
    internal static Color rippleColorHDefault;
    /// <summary>
    /// rippleScaleX, Y and Z are three floats separate from the single rippleScale near the top,
    /// which has a Cache partner instead of a Default.
    /// </summary>
    public float rippleScaleX;
    internal static float rippleScaleXDefault;
    public float rippleScaleY;
    internal static float rippleScaleYDefault;
    public float rippleScaleZ;
    internal static float rippleScaleZDefault;
    /// <summary>
    /// rippleSpeedX and rippleSpeedY likewise stand apart from rippleSpeed and its Default.
    /// </summary>
    public float rippleSpeedX;
    internal static float rippleSpeedXDefault;
    public float rippleSpeedY;
    internal static float rippleSpeedYDefault;
    /// <summary>
    /// Opacity, hardness and softness have no initializer, so each is 0 on a newly added component
    /// and in its static Default.
    /// </summary>
    public float rippleOpacity;
    internal static float rippleOpacityDefault;
    public float rippleHardness;
    internal static float rippleHardnessDefault;
    public float rippleSoftness;
    internal static float rippleSoftnessDefault;
    public Material rippleMaterialI;
    internal static Material rippleMaterialIDefault;
    public Material rippleMaterialJ;
    internal static Material rippleMaterialJDefault;
    public Material rippleMaterialK;
    internal static Material rippleMaterialKDefault;
    public Material rippleMaterialL;
    internal static Material rippleMaterialLDefault;
    public Material rippleMaterialM;
    internal static Material rippleMaterialMDefault;
    public Material rippleMaterialN;
    internal static Material rippleMaterialNDefault;
    public Material rippleMaterialO;
    internal static Material rippleMaterialODefault;
    public Material rippleMaterialP;
    internal static Material rippleMaterialPDefault;
    /// <summary>
    /// The last block holds E to H for cameras, clear flags, objects, audio sources and lights, in
    /// the same order as the earlier blocks.
    /// </summary>
    public Camera rippleCameraE;
    internal static Camera rippleCameraEDefault;
    public Camera rippleCameraF;
    internal static Camera rippleCameraFDefault;
    public Camera rippleCameraG;
    internal static Camera rippleCameraGDefault;
    public Camera rippleCameraH;
    internal static Camera rippleCameraHDefault;
    public CameraClearFlags rippleClearE;
    internal static CameraClearFlags rippleClearEDefault;
    public CameraClearFlags rippleClearF;
    internal static CameraClearFlags rippleClearFDefault;
    public CameraClearFlags rippleClearG;
    internal static CameraClearFlags rippleClearGDefault;
    public CameraClearFlags rippleClearH;
    internal static CameraClearFlags rippleClearHDefault;
    public GameObject rippleObjectE;
    internal static GameObject rippleObjectEDefault;
    public GameObject rippleObjectF;
    internal static GameObject rippleObjectFDefault;
    public GameObject rippleObjectG;
    internal static GameObject rippleObjectGDefault;
    public GameObject rippleObjectH;
    internal static GameObject rippleObjectHDefault;
    public AudioSource rippleAudioE;
    internal static AudioSource rippleAudioEDefault;
    public AudioSource rippleAudioF;
    internal static AudioSource rippleAudioFDefault;
    public AudioSource rippleAudioG;
    internal static AudioSource rippleAudioGDefault;
    public AudioSource rippleAudioH;
    internal static AudioSource rippleAudioHDefault;
    /// <summary>
    /// The Light fields hold UnityEngine.Light component references, which are null until assigned.
    /// </summary>
    public Light rippleLightE;
    internal static Light rippleLightEDefault;
    public Light rippleLightF;
    internal static Light rippleLightFDefault;
    public Light rippleLightG;
    internal static Light rippleLightGDefault;
    public Light rippleLightH;
    internal static Light rippleLightHDefault;
}
