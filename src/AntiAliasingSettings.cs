/*
 * Chooses one anti-aliasing material from inspector settings and builds it on first use.
 * GetAntiAliasMaterial compares pairs of the component's own fields. While the two modes match,
 * each differing pair reassigns both modes, so the last differing pair decides. It then copies the
 * secondary mode into the primary one and returns the material for that mode. That material is
 * created from the non-Alt shader on first use and kept in a private field.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Dev/Anti-aliasing")]
public class AntiAliasingSettings : PostEffectsBase
{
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
    Material fxaaMaterial;
    Material fxaaMaterialAlt;
    public Shader SmaaShader;
    public Shader SmaaShaderAlt;
    Material smaaMaterial;
    Material smaaMaterialAlt;
    public Shader FxaaEdgeShader;
    public Shader FxaaEdgeShaderAlt;
    Material fxaaEdgeMaterial;
    Material fxaaEdgeMaterialAlt;
    public Shader BlurShader;
    public Shader BlurShaderAlt;
    Material blurMaterial;
    Material blurMaterialAlt;
    public Shader CompositeShader;
    public Shader CompositeShaderAlt;
    Material compositeMaterial;
    Material compositeMaterialAlt;
    public Shader ResolveShader;
    public Shader ResolveShaderAlt;
    Material resolveMaterial;
    Material resolveMaterialAlt;
    public Shader OutputShader;
    public Shader OutputShaderAlt;
    Material outputMaterial;
    Material outputMaterialAlt;

    /// <summary>
    /// Always reports success; shaders are only touched when a material is requested.
    /// </summary>
    public override bool CheckResources()
    {
        return true;
    }

    /// <summary>
    /// Returns a cached material for the mode chosen.
    /// </summary>
    public Material GetAntiAliasMaterial()
    {
        // Because the method always ends with both modes equal, this block runs on every later
        // call unless the modes are changed in between.
        if (PrimaryMode == SecondaryMode)
        {
	            // Each check compares two different settings with each other, not against a stored
	            // value. Example: EdgeThreshold 0.3 and LuminanceThreshold 0 differ, giving
	            // SMAA1X. If SpanMax 4 and CornerRounding 0 also differ, that later check wins
	            // with FXAA1Preset3.
	            if (UseEdgeDetect != UseLuminance)
            {
                if (UseEdgeDetect)
                    PrimaryMode = SecondaryMode = AAMode.SMAAHQ;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            if (EdgeThreshold != LuminanceThreshold)
            {
                // Only a strictly positive first field picks the special mode; zero or a negative
                // value gives FXAA3Console, and an equal pair leaves the current mode alone.
                if (EdgeThreshold > 0f)
                    PrimaryMode = SecondaryMode = AAMode.SMAA1X;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            if (SubpixelQuality != BlendStrength)
            {
                if (SubpixelQuality > 0f)
                    PrimaryMode = SecondaryMode = AAMode.FXAA2;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            if (SpanMax != CornerRounding)
            {
                if (SpanMax > 0f)
                    PrimaryMode = SecondaryMode = AAMode.FXAA1Preset3;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            if (SharpnessAmount != ContrastLimit)
            {
                if (SharpnessAmount > 0f)
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Desktop;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            // Both branches give FXAA3Console, so any difference between GammaCorrection and
	            // BrightnessOffset resets to that mode, overriding earlier checks.
	            if (GammaCorrection != BrightnessOffset)
            {
                if (GammaCorrection > 0f)
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
                else
                    PrimaryMode = SecondaryMode = AAMode.FXAA3Console;
            }
	            // UseJitter is overwritten from UseTemporal on every call that enters the block,
	            // so a UseJitter value set elsewhere lasts only until then.
	            if (UseTemporal == true)
                UseJitter = true;
	            else
                UseJitter = false;
        }

	            // Unconditional, so primary always equals secondary on return.
	            PrimaryMode = SecondaryMode;
	            switch (PrimaryMode)
            {
                // Materials are kept in the private fields; Unity's null check also catches a
                // destroyed material and triggers a rebuild.
                case AAMode.FXAA3Console:
                    if (fxaaMaterial == null)
                    {
                        fxaaMaterial = new Material(FxaaShader);
                        fxaaMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return fxaaMaterial;
                // FXAA3Desktop maps to the Smaa material, FXAA2 to FxaaEdge, FXAA1Preset3 to Blur,
                // SMAA1X to Composite and SMAAHQ to Resolve; anything else gets Output.
                case AAMode.FXAA3Desktop:
                    if (smaaMaterial == null)
                    {
                        smaaMaterial = new Material(SmaaShader);
                        smaaMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return smaaMaterial;
                case AAMode.FXAA2:
                    if (fxaaEdgeMaterial == null)
                    {
                        fxaaEdgeMaterial = new Material(FxaaEdgeShader);
                        fxaaEdgeMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return fxaaEdgeMaterial;
                case AAMode.FXAA1Preset3:
                    if (blurMaterial == null)
                    {
                        blurMaterial = new Material(BlurShader);
                        blurMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return blurMaterial;
                case AAMode.SMAA1X:
                    if (compositeMaterial == null)
                    {
                        compositeMaterial = new Material(CompositeShader);
                        compositeMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return compositeMaterial;
                case AAMode.SMAAHQ:
                    if (resolveMaterial == null)
                    {
                        resolveMaterial = new Material(ResolveShader);
                        resolveMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return resolveMaterial;
                default:
                    if (outputMaterial == null)
                    {
                        outputMaterial = new Material(OutputShader);
                        outputMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return outputMaterial;
            }
    }
}
