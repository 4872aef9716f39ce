// Stand-in bookkeeping: sets the device's screen, rendering, audio, Resources and Java values back to a fresh start for EngineHost.Reset.
using System;

namespace UnityEngine
{
	internal static class DeviceState
	{
		internal static void Reset()
		{
			Screen.Reset();
			QualitySettings.Reset();
			RenderSettings.Reset();
			GL.Reset();
			Gizmos.Reset();
			Shader.Reset();
			Resources.Reset();
			AudioSource.Reset();
			AudioListener.Reset();
			AndroidJavaObject.Reset();
		}
	}
}
