// Stand-in for Unity's ParticleSystem: play state held plainly; no particles are simulated.
using System;

namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// One particle in Unity; nothing is simulated here.
		public void Emit(Vector3 position, Vector3 velocity, float size, float lifetime, Color32 color)
		{
		}
	}
}
