// Stand-in for Unity's LODGroup: the renderers of each level, and a forced level that decides which of them are visible.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct LOD
	{
		public float screenRelativeTransitionHeight;
		public Renderer[] renderers;

		public LOD(float screenRelativeTransitionHeight, Renderer[] renderers)
		{
			this.screenRelativeTransitionHeight = screenRelativeTransitionHeight;
			this.renderers = renderers;
		}
	}

	public class LODGroup : Component
	{
		// Each level's renderers (kept as arrays so that Instantiate points them at the copies).
		Renderer[][] m_Levels = new Renderer[0][];
		[NonSerialized]
		int m_ForcedLevel = -1;

		// Unity's own API for building a group in code; the host uses it as a scene file would hold the levels.
		public void SetLODs(LOD[] lods)
		{
			m_Levels = lods.Select(l => l.renderers != null ? (Renderer[])l.renderers.Clone() : new Renderer[0]).ToArray();
		}

		// -1 returns to automatic choice, which here is always the most detailed level (level 0).
		public void ForceLOD(int index)
		{
			m_ForcedLevel = index;
		}

		internal bool Contains(Renderer renderer)
		{
			return m_Levels.Any(level => level.Contains(renderer));
		}

		internal bool Shows(Renderer renderer)
		{
			int level = m_ForcedLevel < 0 ? 0 : m_ForcedLevel;
			return level < m_Levels.Length && m_Levels[level].Contains(renderer);
		}
	}
}
