/*
 * Declares a Unity component made up only of state. Its public fields are saved with each instance
 * and edited in the Inspector. Private fields sit directly after many of them, and from TimeOfDay
 * onward each public field is paired with a static internal field. The class has no methods, so no
 * value here is read, copied or clamped by this class. Values change only through the Inspector,
 * saved scene or prefab data, or other code in the assembly. Instance fields belong to one
 * attached component, while each Global field is a single slot shared by all instances and all
 * code in the assembly.
 */
using UnityEngine;

/// <summary>
/// Because it derives from MonoBehaviour, it exists only when attached to a GameObject. Unity saves
/// its public fields of supported types, which is how the settings below keep edited values in
/// scenes and prefabs. Private and static fields are not saved.
/// </summary>
public class SkyWeatherController : MonoBehaviour {

    /// <summary>
    /// Starts at 0 on a new component because it has no initializer. No range is enforced, so a
    /// negative value is stored as given, as with the other plain float settings.
    /// </summary>
    public float WindSpeed;
    /// <summary>
    /// Holds 2π rounded to float precision. As a const it is fixed at compile time, is not a saved
    /// field and never appears in the Inspector.
    /// </summary>
    private const float TwoPi = 6.2831855f;

    public bool EnableFog;
    public bool EnableWind;
    public bool EnableRain;
    public bool EnableSnow;
    /// <summary>
    /// GameObject references start null and may be left unassigned. Unity's overloaded equality
    /// makes a destroyed object compare equal to null, so one null check covers both an empty slot
    /// and a destroyed target.
    /// </summary>
    public GameObject RainObject;
    public GameObject SnowObject;
    public GameObject FogObject;
    public GameObject CloudObject;
    public GameObject LightningObject;
    public GameObject StormObject;
    public Vector3 SunDirection;
    /// <summary>
    /// This is private and has no SerializeField, so Unity neither saves nor shows it. It starts at
    /// Vector3.zero on every instance and holds only what code assigns during the session.
    /// </summary>
    private Vector3 currentSunDirection;
    public Light SunLight;
    /// <summary>
    /// Starts null on every run, as do currentCamera and the private arrays further down. Any
    /// reader needs a null check until code assigns it.
    /// </summary>
    private Light currentSunLight;
    public Vector3 MoonDirection;
    private Vector3 currentMoonDirection;
    public float MoonIntensity;
    private float currentMoonIntensity;
    public bool EnableMoon;
    public bool EnableStars;
    /// <summary>
    /// Both counts are plain ints with no lower bound, so zero or a negative number can be stored.
    /// Code that sizes buffers or loops from them has to handle those cases.
    /// </summary>
    public int StarCount;
    public int CloudCount;
    /// <summary>
    /// Layer names are stored as free text. Nothing in this class checks them against the layers
    /// defined in the project.
    /// </summary>
    public string CloudLayerName;
    public string RainLayerName;
    public bool EnableShadows;
    public bool EnableReflections;
    public Vector4 FogColorParams;
    public Vector4 SkyColorParams;
    /// <summary>
    /// Both lengths begin at 0 when nothing is entered. Any code that divides by either length must
    /// guard against zero.
    /// </summary>
    public float DayLength;
    public float NightLength;
    public float FogDensity;
    /// <summary>
    /// Nothing keeps FogStart below FogEnd. With both left at 0 the range has zero width, and a
    /// value of 10 for start with 5 for end is stored as is. The height fog pair, BlendStart and
    /// BlendEnd, and TerrainFadeStart and TerrainFadeEnd follow the same rule.
    /// </summary>
    public float FogStart;
    public float FogEnd;
    public float HeightFogDensity;
    public float HeightFogStart;
    public float HeightFogEnd;
    public float CloudSpeed;
    public float CloudCoverage;
    public float CloudDensity;
    public float RainIntensity;
    public float SnowIntensity;
    public float StormIntensity;
    public bool EnableLightning;
    public bool EnableClouds;
    public float WindGustStrength;
    public float WindGustInterval;
    public float WaveHeight;
    public float WaveSpeed;
    public Vector4 WaterColorParams;
    public Vector4 WaterDepthParams;
    public float SeaLevel;
    private float currentSeaLevel;
    public float TideAmplitude;
    private float currentTideAmplitude;
    public float TidePeriod;
    private float currentTidePeriod;
    public float SwellHeight;
    private float currentSwellHeight;
    public float SwellPeriod;
    private float currentSwellPeriod;
    public float FoamAmount;
    private float currentFoamAmount;
    public float RippleScale;
    public float RippleSpeed;
    public float RefractionStrength;
    public float ReflectionStrength;
    /// <summary>
    /// Color fields with no initializer default to (0, 0, 0, 0), which is black with zero alpha,
    /// until set in the Inspector.
    /// </summary>
    public Color ShallowColor;
    public Color DeepColor;
    public float Turbidity;
    public float CausticsIntensity;
    public float SpecularPower;
    public float Roughness;
    public Color FoamColor;
    public Color SpecularColor;
    /// <summary>
    /// Both Vector2 settings start at (0, 0). A tiling of zero in either axis is a stored value
    /// like any other.
    /// </summary>
    public Vector2 UvScrollSpeed;
    public Vector2 UvTiling;
    /// <summary>
    /// Texture slots start null and can be left empty.
    /// </summary>
    public Texture NormalMap;
    public Texture FoamMap;
    public bool EnableRefraction;
    public bool EnableCaustics;
    /// <summary>
    /// Terrain references can point at the same Terrain in both slots; nothing here keeps them
    /// distinct.
    /// </summary>
    public Terrain PrimaryTerrain;
    public Terrain SecondaryTerrain;
    public bool EnableTerrainBlend;
    public bool EnableTerrainDetail;
    public float DetailDistance;
    public float DetailStrength;
    public float BlendStart;
    public float BlendEnd;
    public float SlopeThreshold;
    public float HeightThreshold;
    public bool EnableSlopeBlend;
    public bool EnableHeightBlend;
    public Color TerrainTint;
    public Color TerrainShadow;
    public Color TerrainHighlight;
    public Color TerrainAmbient;
    public Camera MainCamera;
    private Camera currentCamera;
    public bool EnableDepthPass;
    public bool EnableMotionBlur;
    public float MotionBlurAmount;
    public float MotionBlurSoftness;
    public bool EnableBloom;
    public bool EnableVignette;
    public float BloomThreshold;
    public float BloomIntensity;
    public Color VignetteColor;
    public Color BloomColor;
    public float VignetteRadius;
    public float VignetteSoftness;
    public float GrainAmount;
    public float GrainSize;
    public bool EnableGrain;
    public bool EnableChromaticAberration;
    public bool EnableSharpen;
    public bool EnableDithering;
    /// <summary>
    /// These ints carry no bounds. Nothing in this class ties them to Unity's own quality or
    /// resolution settings.
    /// </summary>
    public int QualityLevel;
    public int ResolutionScale;
    public int ShadowQuality;
    public int TextureQuality;
    public bool EnableAntiAliasing;
    public bool EnableHdr;
    /// <summary>
    /// The four components of this and the other Vector4 settings have no meaning declared in this
    /// class.
    /// </summary>
    public Vector4 LightShaftParams;
    private Vector4 currentLightShaftParams;
    public float LightShaftDensity;
    private float currentLightShaftDensity;
    public float LightShaftDecay;
    private float currentLightShaftDecay;
    public Vector4 AmbientParams;
    private Vector4 currentAmbientParams;
    public float AmbientStrength;
    private float currentAmbientStrength;
    public Vector3 WindDirection;
    private Vector3 currentWindDirection;
    public Vector3 WindOffset;
    private Vector3 currentWindOffset;
    public Vector3 GustDirection;
    private Vector3 currentGustDirection;
    public float GustAmplitude;
    private float currentGustAmplitude;
    public float GustFrequency;
    private float currentGustFrequency;
    public Vector3 CloudOffset;
    private Vector3 currentCloudOffset;
    public Vector3 CloudVelocity;
    private Vector3 currentCloudVelocity;
    public float CloudScale;
    private float currentCloudScale;
    /// <summary>
    /// Unity saves public arrays, and a component added in the editor gets an empty array rather
    /// than null, so a length of zero is valid. The three arrays are independent, so nothing keeps
    /// Terrains, TerrainPositions and TerrainBounds the same length or in matching order.
    /// </summary>
    public Terrain[] Terrains;
    /// <summary>
    /// Private arrays are not saved and start null, unlike their public twins.
    /// </summary>
    private Terrain[] currentTerrains;
    public Vector3[] TerrainPositions;
    private Vector3[] currentTerrainPositions;
    public Vector4[] TerrainBounds;
    private Vector4[] currentTerrainBounds;

    /// <summary>
    /// From here on, each public field is followed by a static internal field of the same type. The
    /// two are separate storage, so editing TimeOfDay in the Inspector leaves GlobalTimeOfDay
    /// unchanged unless code assigns it.
    /// </summary>
    public float TimeOfDay;
    /// <summary>
    /// Static fields are not saved by Unity and hold one value for the whole type. With several of
    /// these components in a scene, they all share it and the last write wins. The value also
    /// outlives scene loads for as long as the app domain lives.
    /// </summary>
    static internal float GlobalTimeOfDay;
    public float SkyBlendFactor;
    static internal float GlobalSkyBlendFactor;
    public bool EnableSkyBlend;
    static internal bool GlobalEnableSkyBlend;
    public bool EnableSunShafts;
    static internal bool GlobalEnableSunShafts;
    public bool EnableGodRays;
    static internal bool GlobalEnableGodRays;
    public bool EnableAmbientOcclusion;
    static internal bool GlobalEnableAmbientOcclusion;
    public GameObject FoamEffectObject;
    /// <summary>
    /// A static object reference can outlive its object. After the scene that owned it unloads, the
    /// field still holds the destroyed GameObject, which then compares equal to null under Unity's
    /// equality.
    /// </summary>
    static internal GameObject GlobalFoamEffectObject;
    public GameObject SplashEffectObject;
    static internal GameObject GlobalSplashEffectObject;
    public GameObject BubbleEffectObject;
    static internal GameObject GlobalBubbleEffectObject;
    public GameObject WakeEffectObject;
    static internal GameObject GlobalWakeEffectObject;
    public GameObject DropletEffectObject;
    static internal GameObject GlobalDropletEffectObject;
    public GameObject MistEffectObject;
    static internal GameObject GlobalMistEffectObject;
    public Vector3 SpawnPosition;
    static internal Vector3 GlobalSpawnPosition;
    public Vector3 SpawnOffset;
    static internal Vector3 GlobalSpawnOffset;
    public Light FillLight;
    static internal Light GlobalFillLight;
    public Light RimLight;
    static internal Light GlobalRimLight;
    public Vector3 ShadowDirection;
    static internal Vector3 GlobalShadowDirection;
    public Vector3 HighlightDirection;
    static internal Vector3 GlobalHighlightDirection;
    public float ShadowStrength;
    static internal float GlobalShadowStrength;
    public float ShadowSoftness;
    static internal float GlobalShadowSoftness;
    public bool EnableDynamicShadows;
    static internal bool GlobalEnableDynamicShadows;
    public bool EnableContactShadows;
    static internal bool GlobalEnableContactShadows;
    /// <summary>
    /// Nothing here restricts the map size or cascade count to any set of values, and both start at
    /// 0.
    /// </summary>
    public int ShadowMapSize;
    static internal int GlobalShadowMapSize;
    public int ShadowCascadeCount;
    static internal int GlobalShadowCascadeCount;
    /// <summary>
    /// GlobalShaderKeyword and GlobalShaderPropertyName start null because static strings receive
    /// no saved value. They can therefore differ from their public twins even before any code runs.
    /// </summary>
    public string ShaderKeyword;
    static internal string GlobalShaderKeyword;
    public string ShaderPropertyName;
    static internal string GlobalShaderPropertyName;
    public bool EnableReflectionProbe;
    static internal bool GlobalEnableReflectionProbe;
    public bool EnableScreenSpaceReflection;
    static internal bool GlobalEnableScreenSpaceReflection;
    public Vector4 ReflectionParams;
    static internal Vector4 GlobalReflectionParams;
    public Vector4 RefractionParams;
    static internal Vector4 GlobalRefractionParams;
    public float ReflectionFade;
    static internal float GlobalReflectionFade;
    public float ReflectionBlur;
    static internal float GlobalReflectionBlur;
    public float RefractionScale;
    static internal float GlobalRefractionScale;
    public float DistortionAmount;
    static internal float GlobalDistortionAmount;
    public float DistortionSpeed;
    static internal float GlobalDistortionSpeed;
    public float ExposureOffset;
    static internal float GlobalExposureOffset;
    public float ExposureSpeed;
    static internal float GlobalExposureSpeed;
    public float ContrastBoost;
    static internal float GlobalContrastBoost;
    public float SaturationBoost;
    static internal float GlobalSaturationBoost;
    public float HueShift;
    static internal float GlobalHueShift;
    public float GammaLevel;
    static internal float GlobalGammaLevel;
    public float BrightnessLevel;
    static internal float GlobalBrightnessLevel;
    public float TintStrength;
    static internal float GlobalTintStrength;
    public float OverlayStrength;
    static internal float GlobalOverlayStrength;
    public bool EnableColorGrading;
    static internal bool GlobalEnableColorGrading;
    public bool EnableLut;
    static internal bool GlobalEnableLut;
    /// <summary>
    /// The LUT values are unbounded floats. A blend of 1.5 or -0.5 is stored without clamping.
    /// </summary>
    public float LutBlend;
    static internal float GlobalLutBlend;
    public float LutScale;
    static internal float GlobalLutScale;
    public float LutOffset;
    static internal float GlobalLutOffset;
    public float VignetteFalloff;
    static internal float GlobalVignetteFalloff;
    public Vector4 CurveParams;
    static internal Vector4 GlobalCurveParams;
    public Vector4 LevelsParams;
    static internal Vector4 GlobalLevelsParams;
    /// <summary>
    /// WeatherIntensity is stored separately from RainIntensity, SnowIntensity and StormIntensity.
    /// Nothing in this class links them.
    /// </summary>
    public float WeatherIntensity;
    static internal float GlobalWeatherIntensity;
    public float RainDropSize;
    static internal float GlobalRainDropSize;
    public float RainSpeed;
    static internal float GlobalRainSpeed;
    public float SnowFlakeSize;
    static internal float GlobalSnowFlakeSize;
    public float SnowSpeed;
    static internal float GlobalSnowSpeed;
    public float FogLayerHeight;
    static internal float GlobalFogLayerHeight;
    public float FogLayerDensity;
    static internal float GlobalFogLayerDensity;
    public float DustAmount;
    static internal float GlobalDustAmount;
    public float DustSize;
    static internal float GlobalDustSize;
    public float SandAmount;
    static internal float GlobalSandAmount;
    public float SandSpeed;
    static internal float GlobalSandSpeed;
    public float LeafAmount;
    static internal float GlobalLeafAmount;
    public float LeafSpeed;
    static internal float GlobalLeafSpeed;
    public float PetalAmount;
    static internal float GlobalPetalAmount;
    public float PetalSpeed;
    static internal float GlobalPetalSpeed;
    public float FireflyAmount;
    static internal float GlobalFireflyAmount;
    public Color FireflyColor;
    static internal Color GlobalFireflyColor;
    public Color DustColor;
    static internal Color GlobalDustColor;
    /// <summary>
    /// The impact timing values begin at 0 and accept negatives. Any reader needs to decide how to
    /// treat a zero duration.
    /// </summary>
    public float ImpactDelay;
    static internal float GlobalImpactDelay;
    public float ImpactDuration;
    static internal float GlobalImpactDuration;
    public float ImpactRadius;
    static internal float GlobalImpactRadius;
    public float ImpactForce;
    static internal float GlobalImpactForce;
    public Color ImpactTint;
    static internal Color GlobalImpactTint;
    public Color SplashTint;
    static internal Color GlobalSplashTint;
    public Vector2 PanSpeed;
    static internal Vector2 GlobalPanSpeed;
    public Vector2 PanOffset;
    static internal Vector2 GlobalPanOffset;
    public Texture NoiseTexture;
    static internal Texture GlobalNoiseTexture;
    public Texture DetailTexture;
    static internal Texture GlobalDetailTexture;
    public bool EnableNoise;
    static internal bool GlobalEnableNoise;
    public bool EnableDetail;
    static internal bool GlobalEnableDetail;
    public Terrain SourceTerrain;
    static internal Terrain GlobalSourceTerrain;
    public Terrain TargetTerrain;
    static internal Terrain GlobalTargetTerrain;
    public bool EnableTerrainMask;
    static internal bool GlobalEnableTerrainMask;
    public bool EnableTerrainFade;
    static internal bool GlobalEnableTerrainFade;
    public float TerrainFadeStart;
    static internal float GlobalTerrainFadeStart;
    public float TerrainFadeEnd;
    static internal float GlobalTerrainFadeEnd;
    public float TerrainMaskScale;
    static internal float GlobalTerrainMaskScale;
    public float TerrainMaskOffset;
    static internal float GlobalTerrainMaskOffset;
    public float TerrainNoiseScale;
    static internal float GlobalTerrainNoiseScale;
    public float TerrainNoiseStrength;
    static internal float GlobalTerrainNoiseStrength;
    public bool EnableWaterfall;
    static internal bool GlobalEnableWaterfall;
    public bool EnableRiver;
    static internal bool GlobalEnableRiver;
    public Color RiverColor;
    static internal Color GlobalRiverColor;
    public Color RiverFoamColor;
    static internal Color GlobalRiverFoamColor;
    public Color WaterfallColor;
    static internal Color GlobalWaterfallColor;
    public Color WaterfallFoamColor;
    static internal Color GlobalWaterfallFoamColor;
    public Camera ReflectionCamera;
    static internal Camera GlobalReflectionCamera;
    public Camera RefractionCamera;
    static internal Camera GlobalRefractionCamera;
    public bool EnableCameraCulling;
    static internal bool GlobalEnableCameraCulling;
    public bool EnableOcclusionCulling;
    static internal bool GlobalEnableOcclusionCulling;
    public float CullingDistance;
    static internal float GlobalCullingDistance;
    public float LodDistance;
    static internal float GlobalLodDistance;
    public bool EnableLodFade;
    static internal bool GlobalEnableLodFade;
    public bool EnableLodBlend;
    static internal bool GlobalEnableLodBlend;
    public float LodBias;
    static internal float GlobalLodBias;
    public float LodMinScale;
    static internal float GlobalLodMinScale;
    public Color LodTint;
    static internal Color GlobalLodTint;
    public Color LodShadowTint;
    static internal Color GlobalLodShadowTint;
    public float PhaseOffset;
    static internal float GlobalPhaseOffset;
    public float PhaseSpeed;
    static internal float GlobalPhaseSpeed;
    public float PulseAmount;
    static internal float GlobalPulseAmount;
    public float PulseSpeed;
    static internal float GlobalPulseSpeed;
    public bool EnablePulse;
    static internal bool GlobalEnablePulse;
    public bool EnableFlicker;
    static internal bool GlobalEnableFlicker;
    public bool EnableSway;
    static internal bool GlobalEnableSway;
    public bool EnableJitter;
    static internal bool GlobalEnableJitter;
    /// <summary>
    /// Nothing keeps ParticleCount at or below MaxParticles, or EmitRate and BurstCount
    /// non-negative. All four start at 0.
    /// </summary>
    public int ParticleCount;
    static internal int GlobalParticleCount;
    public int MaxParticles;
    static internal int GlobalMaxParticles;
    public int EmitRate;
    static internal int GlobalEmitRate;
    public int BurstCount;
    static internal int GlobalBurstCount;
    public bool EnableLooping;
    static internal bool GlobalEnableLooping;
    public bool EnableCollision;
    static internal bool GlobalEnableCollision;
    public Vector4 ParticleBounds;
    static internal Vector4 GlobalParticleBounds;
    public Vector4 ParticleVelocityParams;
    static internal Vector4 GlobalParticleVelocityParams;
    /// <summary>
    /// ParticleFadeIn and ParticleFadeOut are not checked against ParticleLifetime. For example,
    /// fades of 2 and 2 with a lifetime of 3 are stored as given.
    /// </summary>
    public float ParticleLifetime;
    static internal float GlobalParticleLifetime;
    public float ParticleFadeIn;
    static internal float GlobalParticleFadeIn;
    public float ParticleFadeOut;
    static internal float GlobalParticleFadeOut;
    public float ParticleSpread;
    static internal float GlobalParticleSpread;
    public Vector4 GravityParams;
    static internal Vector4 GlobalGravityParams;
    public Vector4 WindParams;
    static internal Vector4 GlobalWindParams;
    public float TurbulenceStrength;
    static internal float GlobalTurbulenceStrength;
    public float TurbulenceFrequency;
    static internal float GlobalTurbulenceFrequency;
    public Vector3 EmitterPosition;
    static internal Vector3 GlobalEmitterPosition;
    public Vector3 EmitterRotation;
    static internal Vector3 GlobalEmitterRotation;
    public Vector3 EmitterScale;
    static internal Vector3 GlobalEmitterScale;
    public Vector3 TargetPosition;
    static internal Vector3 GlobalTargetPosition;
    public Vector3 TargetRotation;
    static internal Vector3 GlobalTargetRotation;
    public Vector3 TargetScale;
    static internal Vector3 GlobalTargetScale;
    /// <summary>
    /// The horizon and cloud height values are independent floats. Nothing orders CloudHeight above
    /// HorizonHeight.
    /// </summary>
    public float HorizonHeight;
    static internal float GlobalHorizonHeight;
    public float HorizonFalloff;
    static internal float GlobalHorizonFalloff;
    public float CloudHeight;
    static internal float GlobalCloudHeight;
    public float CloudThickness;
    static internal float GlobalCloudThickness;
    public Vector3 CloudOriginOffset;
    static internal Vector3 GlobalCloudOriginOffset;
    public Vector3 CloudFlowDirection;
    static internal Vector3 GlobalCloudFlowDirection;
    public Vector3 LightFlowDirection;
    static internal Vector3 GlobalLightFlowDirection;
    public Vector3 StormDirection;
    static internal Vector3 GlobalStormDirection;
    public float StormStrength;
    static internal float GlobalStormStrength;
    public float StormFrequency;
    static internal float GlobalStormFrequency;
    /// <summary>
    /// GlobalTerrainList starts null, while the saved TerrainList may be empty. Assigning one array
    /// field to the other copies only the reference, so later writes to its elements show through
    /// both.
    /// </summary>
    public Terrain[] TerrainList;
    static internal Terrain[] GlobalTerrainList;
    public Terrain[] SecondaryTerrainList;
    static internal Terrain[] GlobalSecondaryTerrainList;
    /// <summary>
    /// The four point arrays are independent. Nothing keeps positions, normals, colors and tangents
    /// the same length, so index-matched reads must check each length first.
    /// </summary>
    public Vector3[] PointPositions;
    static internal Vector3[] GlobalPointPositions;
    public Vector3[] PointNormals;
    static internal Vector3[] GlobalPointNormals;
    public Vector4[] PointColors;
    static internal Vector4[] GlobalPointColors;
    public Vector4[] PointTangents;
    /// <summary>
    /// Like every Global field, this array starts null. It keeps whatever array was last assigned,
    /// across scene loads, for as long as the app domain lives.
    /// </summary>
    static internal Vector4[] GlobalPointTangents;

}
