// Stand-in for Standard Assets' anti-aliasing image effect: the AAMode values that the anti-aliasing settings name.
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1Preset3,
	FXAA3Desktop,
	SMAA1X,
	SMAAHQ
}
