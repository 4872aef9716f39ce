// Stand-in for Unity's AudioMixer: a mixer whose groups are found by path; nothing is mixed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
		internal AudioMixerGroup()
		{
		}
	}

	public class AudioMixer : Object
	{
		readonly Dictionary<string, AudioMixerGroup> m_Groups = new Dictionary<string, AudioMixerGroup>();

		// Host only: Unity loads mixers as assets; the host makes one in code.
		public AudioMixer()
		{
		}

		// The mixer is taken to hold every group the game asks for: one group per path, made on first request.
		public AudioMixerGroup[] FindMatchingGroups(string subPath)
		{
			string path = subPath ?? "";
			if (!m_Groups.TryGetValue(path, out AudioMixerGroup group))
				m_Groups[path] = group = new AudioMixerGroup { name = path.Length > 0 ? path.Substring(path.LastIndexOf('/') + 1) : "Master" };
			return new[] { group };
		}
	}
}
