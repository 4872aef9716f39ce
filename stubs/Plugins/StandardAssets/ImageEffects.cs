// Stand-in for Standard Assets' camera image effects that AQUAS_LensEffects switches (Bloom, GlobalFog, BlurOptimized, VignetteAndChromaticAberration, NoiseAndGrain): each holds its switch and the values set on it; nothing is drawn.
using UnityEngine;

public class Bloom : PostEffectsBase
{
	public float bloomIntensity = 0.5f;
}

public class GlobalFog : PostEffectsBase
{
}

public class BlurOptimized : PostEffectsBase
{
}

public class VignetteAndChromaticAberration : PostEffectsBase
{
	public float intensity = 0.036f;
}

public class NoiseAndGrain : PostEffectsBase
{
}
