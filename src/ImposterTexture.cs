/*
 * Holds serializable settings for an imposter atlas and estimates its memory from Size alone.
 */
using UnityEngine;

[System.Serializable]
public class ImposterTexture
{
	public int Size;
	public RenderTexture Atlas;
	public ImposterProxy Proxy;
	public int FrameColumns;
	public int FrameRows;
	public int Padding;
	public int CaptureWidth;
	public int CaptureHeight;
	public int Samples;

	/// <summary>
	/// Assumes a square Size by Size texture, so Size 1024 gives 12 megabytes; Samples and frame
	/// counts are ignored.
	/// </summary>
	public float EstimateMemoryMegabytes ()
	{
		// Three channels at 4bytes per pixel...
		return 12f * Size * Size/(1024f*1024f);
	}
}
