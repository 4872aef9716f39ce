/*
 * Picks one post-processing material from a set of override settings and builds it the first time
 * it is needed. GetAdvancedMaterial compares each per-instance override value with the static
 * Shared value of the same name. While the two modes agree, each differing pair reassigns both
 * modes, so the last differing field in the order below decides the result. The method then copies
 * the secondary mode into the primary one and switches on it. It creates the matching material
 * from its shader on first use and keeps it in a public material field for later calls.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Dev/Anti-aliasing")]
public class AntiAliasingAdvanced : PostEffectsBase
{
    /// <summary>
    /// These serialized settings and shader slots are not read by GetAdvancedMaterial, which works
    /// only from the Override fields further down and their Shared counterparts.
    /// </summary>
    public AAMode PrimaryMode;
    public AAMode SecondaryMode;
    public bool UseEdgeDetect;
    public bool UseLuminance;
    public float EdgeThreshold;
    public float LuminanceThreshold;
    public float SubpixelQuality;
    public float BlendStrength;
    public float SpanMax;
    public float CornerRounding;
    public float SharpnessAmount;
    public float ContrastLimit;
    public float GammaCorrection;
    public float BrightnessOffset;
    public bool UseTemporal;
    public bool UseJitter;
    public Shader FxaaShader;
    public Shader FxaaShaderAlt;
    public Material FxaaMaterial;
    Material fxaaMaterialAlt;
    public Shader SmaaShader;
    public Shader SmaaShaderAlt;
    public Material SmaaMaterial;
    Material smaaMaterialAlt;
    public Shader FxaaEdgeShader;
    public Shader FxaaEdgeShaderAlt;
    public Material FxaaEdgeMaterial;
    Material fxaaEdgeMaterialAlt;
    public Shader BlurShader;
    public Shader BlurShaderAlt;
    public Material BlurMaterial;
    Material blurMaterialAlt;
    public Shader CompositeShader;
    public Shader CompositeShaderAlt;
    public Material CompositeMaterial;
    Material compositeMaterialAlt;
    public Shader ResolveShader;
    public Shader ResolveShaderAlt;
    public Material ResolveMaterial;
    Material resolveMaterialAlt;
    public Shader OutputShader;
    public Shader OutputShaderAlt;
    public Material OutputMaterial;
    Material outputMaterialAlt;
    /// <summary>
    /// Each public Override field is paired with an internal static Shared field of the same name:
    /// the instance value is set per component, while the static one holds a single value for the
    /// whole type.
    /// </summary>
    public AAMode PrimaryModeOverride;
    /// <summary>
    /// Static, so every AntiAliasingAdvanced in the process compares against the same value;
    /// GetAdvancedMaterial reads this one but does not write it.
    /// </summary>
    internal static AAMode SharedPrimaryModeOverride;
    public AAMode SecondaryModeOverride;
    internal static AAMode SharedSecondaryModeOverride;
    public bool UseEdgeDetectOverride;
    internal static bool SharedUseEdgeDetectOverride;
    public bool UseLuminanceOverride;
    internal static bool SharedUseLuminanceOverride;
    public float EdgeThresholdOverride;
    internal static float SharedEdgeThresholdOverride;
    public float LuminanceThresholdOverride;
    internal static float SharedLuminanceThresholdOverride;
    public float SubpixelQualityOverride;
    internal static float SharedSubpixelQualityOverride;
    public float BlendStrengthOverride;
    internal static float SharedBlendStrengthOverride;
    public float SpanMaxOverride;
    internal static float SharedSpanMaxOverride;
    public float CornerRoundingOverride;
    internal static float SharedCornerRoundingOverride;
    public float SharpnessAmountOverride;
    internal static float SharedSharpnessAmountOverride;
    public float ContrastLimitOverride;
    internal static float SharedContrastLimitOverride;
    public float GammaCorrectionOverride;
    internal static float SharedGammaCorrectionOverride;
    public float BrightnessOffsetOverride;
    internal static float SharedBrightnessOffsetOverride;
    public bool UseTemporalOverride;
    internal static bool SharedUseTemporalOverride;
    /// <summary>
    /// SharedUseJitterOverride is the only Shared value GetAdvancedMaterial writes, mirroring
    /// UseJitterOverride whenever the two modes match.
    /// </summary>
    public bool UseJitterOverride;
    internal static bool SharedUseJitterOverride;
    /// <summary>
    /// FXAA3Console builds its material from FxaaShaderOverride, and every other mode builds from
    /// the Alt override shader of its group.
    /// </summary>
    public Shader FxaaShaderOverride;
    internal static Shader SharedFxaaShaderOverride;
    public Shader FxaaShaderAltOverride;
    internal static Shader SharedFxaaShaderAltOverride;
    /// <summary>
    /// The Override material fields double as the cache: once a case has created a material, later
    /// calls return it as is, and a material assigned here in advance skips creation for that mode.
    /// </summary>
    public Material FxaaMaterialOverride;
    internal static Material SharedFxaaMaterialOverride;
    public Material FxaaMaterialAltOverride;
    internal static Material SharedFxaaMaterialAltOverride;
    public Shader SmaaShaderOverride;
    internal static Shader SharedSmaaShaderOverride;
    public Shader SmaaShaderAltOverride;
    internal static Shader SharedSmaaShaderAltOverride;
    public Material SmaaMaterialOverride;
    internal static Material SharedSmaaMaterialOverride;
    public Material SmaaMaterialAltOverride;
    internal static Material SharedSmaaMaterialAltOverride;
    public Shader FxaaEdgeShaderOverride;
    internal static Shader SharedFxaaEdgeShaderOverride;
    public Shader FxaaEdgeShaderAltOverride;
    internal static Shader SharedFxaaEdgeShaderAltOverride;
    public Material FxaaEdgeMaterialOverride;
    internal static Material SharedFxaaEdgeMaterialOverride;
    public Material FxaaEdgeMaterialAltOverride;
    internal static Material SharedFxaaEdgeMaterialAltOverride;
    public Shader BlurShaderOverride;
    internal static Shader SharedBlurShaderOverride;
    public Shader BlurShaderAltOverride;
    internal static Shader SharedBlurShaderAltOverride;
    public Material BlurMaterialOverride;
    internal static Material SharedBlurMaterialOverride;
    public Material BlurMaterialAltOverride;
    internal static Material SharedBlurMaterialAltOverride;
    public Shader CompositeShaderOverride;
    internal static Shader SharedCompositeShaderOverride;
    public Shader CompositeShaderAltOverride;
    internal static Shader SharedCompositeShaderAltOverride;
    public Material CompositeMaterialOverride;
    internal static Material SharedCompositeMaterialOverride;
    public Material CompositeMaterialAltOverride;
    internal static Material SharedCompositeMaterialAltOverride;
    public Shader ResolveShaderOverride;
    internal static Shader SharedResolveShaderOverride;
    public Shader ResolveShaderAltOverride;
    internal static Shader SharedResolveShaderAltOverride;
    public Material ResolveMaterialOverride;
    internal static Material SharedResolveMaterialOverride;
    public Material ResolveMaterialAltOverride;
    internal static Material SharedResolveMaterialAltOverride;
    public Shader OutputShaderOverride;
    internal static Shader SharedOutputShaderOverride;
    public Shader OutputShaderAltOverride;
    internal static Shader SharedOutputShaderAltOverride;
    public Material OutputMaterialOverride;
    internal static Material SharedOutputMaterialOverride;
    public Material OutputMaterialAltOverride;
    internal static Material SharedOutputMaterialAltOverride;

    /// <summary>
    /// Reports the effect as ready in every case; no shader is checked here, and materials are only
    /// built when GetAdvancedMaterial asks for them.
    /// </summary>
    public override bool CheckResources()
    {
        return true;
    }

    /// <summary>
    /// Returns a cached override material for the chosen mode.
    /// </summary>
    public Material GetAdvancedMaterial()
    {

        // The selection runs only when both modes already match; otherwise the secondary mode is
        // taken unchanged below. Because the method always ends by copying secondary into primary,
        // every later call enters this block unless the modes are set apart in between.
        if (PrimaryModeOverride == SecondaryModeOverride)
        {
	            // Each check fires only when the instance value differs from its Shared value, and
	            // each overwrites both modes, so later checks take precedence. Example:
	            // EdgeThresholdOverride 0.2 against Shared 0 gives FXAA2, then
	            // CornerRoundingOverride 0.5 against 0 gives FXAA3Desktop; with no later
	            // difference the result is FXAA3Desktop.
	            if (UseEdgeDetectOverride != SharedUseEdgeDetectOverride)
            {
                if (UseEdgeDetectOverride)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.SMAAHQ;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (UseLuminanceOverride != SharedUseLuminanceOverride)
            {
                if (UseLuminanceOverride)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.SMAA1X;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            // The float comparison is exact, so 0.1 and 0.1000001 count as different.
	            if (EdgeThresholdOverride != SharedEdgeThresholdOverride)
            {
                // Only a strictly positive value picks FXAA2; zero, or a negative value that still
                // differs from the Shared one, gives FXAA3Console.
                if (EdgeThresholdOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA2;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (LuminanceThresholdOverride != SharedLuminanceThresholdOverride)
            {
                if (LuminanceThresholdOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA1Preset3;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (SubpixelQualityOverride != SharedSubpixelQualityOverride)
            {
                if (SubpixelQualityOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Desktop;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            // Both branches assign FXAA3Console, and so do those of the SpanMax,
	            // SharpnessAmount, ContrastLimit and GammaCorrection checks. Any difference there
	            // yields FXAA3Console and cancels a mode an earlier check chose.
	            if (BlendStrengthOverride != SharedBlendStrengthOverride)
            {
                if (BlendStrengthOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (SpanMaxOverride != SharedSpanMaxOverride)
            {
                if (SpanMaxOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (CornerRoundingOverride != SharedCornerRoundingOverride)
            {
                if (CornerRoundingOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Desktop;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (SharpnessAmountOverride != SharedSharpnessAmountOverride)
            {
                if (SharpnessAmountOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (ContrastLimitOverride != SharedContrastLimitOverride)
            {
                if (ContrastLimitOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (GammaCorrectionOverride != SharedGammaCorrectionOverride)
            {
                if (GammaCorrectionOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (BrightnessOffsetOverride != SharedBrightnessOffsetOverride)
            {
                if (BrightnessOffsetOverride > 0f)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Desktop;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            if (UseTemporalOverride != SharedUseTemporalOverride)
            {
                if (UseTemporalOverride)
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Desktop;
                else
                    PrimaryModeOverride = SecondaryModeOverride = AAMode.FXAA3Console;
            }
	            // Unlike the checks above, this changes no mode; it copies the instance jitter
	            // flag into the static one, so the static value follows whichever instance called
	            // last.
	            if (UseJitterOverride == true)
                SharedUseJitterOverride = true;
	            else
                SharedUseJitterOverride = false;
        }
	            // Runs on every call, inside or outside the block, so on return the two modes are
	            // always equal.
	            PrimaryModeOverride = SecondaryModeOverride;
	            switch (PrimaryModeOverride)
            {
                // Each case creates its material only while the cached field is null. Unity's
                // overloaded null check also treats a destroyed material as missing, so that
                // material is rebuilt.
                case AAMode.FXAA3Console:
                    if (FxaaMaterialOverride == null)
                    {
                        FxaaMaterialOverride = new Material(FxaaShaderOverride);
                        // HideAndDontSave keeps the runtime material out of the hierarchy and out
                        // of saved scenes.
                        FxaaMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return FxaaMaterialOverride;
                // FXAA3Desktop maps to the Smaa material built from SmaaShaderAltOverride.
                case AAMode.FXAA3Desktop:
                    if (SmaaMaterialOverride == null)
                    {
                        SmaaMaterialOverride = new Material(SmaaShaderAltOverride);
                        SmaaMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return SmaaMaterialOverride;
                // The remaining modes map one to one, each from its Alt override shader: FXAA2 to
                // the FxaaEdge material, FXAA1Preset3 to Blur, SMAA1X to Composite and SMAAHQ to
                // Resolve.
                case AAMode.FXAA2:
                    if (FxaaEdgeMaterialOverride == null)
                    {
                        FxaaEdgeMaterialOverride = new Material(FxaaEdgeShaderAltOverride);
                        FxaaEdgeMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return FxaaEdgeMaterialOverride;
                case AAMode.FXAA1Preset3:
                    if (BlurMaterialOverride == null)
                    {
                        BlurMaterialOverride = new Material(BlurShaderAltOverride);
                        BlurMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return BlurMaterialOverride;
                case AAMode.SMAA1X:
                    if (CompositeMaterialOverride == null)
                    {
                        CompositeMaterialOverride = new Material(CompositeShaderAltOverride);
                        CompositeMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return CompositeMaterialOverride;
                case AAMode.SMAAHQ:
                    if (ResolveMaterialOverride == null)
                    {
                        ResolveMaterialOverride = new Material(ResolveShaderAltOverride);
                        ResolveMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return ResolveMaterialOverride;
                // Any mode value not handled above falls through to the Output material.
                default:
                    if (OutputMaterialOverride == null)
                    {
                        OutputMaterialOverride = new Material(OutputShaderAltOverride);
                        OutputMaterialOverride.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return OutputMaterialOverride;
            }
    }
}
