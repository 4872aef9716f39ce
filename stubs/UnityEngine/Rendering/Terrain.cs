// Stand-in for Unity's Terrain and TerrainData: draw settings and size held plainly; the ground is flat.
using System;

namespace UnityEngine
{
	public sealed class TerrainData : Object
	{
		public Vector3 size { get; set; } = new Vector3(1000f, 600f, 1000f);

		public Color wavingGrassTint { get; set; } = new Color(0.7f, 0.6f, 0.5f, 1f);

		// The terrain is flat: its normal points up everywhere.
		public Vector3 GetInterpolatedNormal(float x, float y)
		{
			return Vector3.up;
		}
	}

	public sealed class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; } = new TerrainData();

		public float detailObjectDistance { get; set; } = 80f;

		public float treeBillboardDistance { get; set; } = 50f;

		public float treeCrossFadeLength { get; set; } = 5f;

		public bool drawTreesAndFoliage { get; set; } = true;

		public float heightmapPixelError { get; set; } = 5f;
	}
}
