// Stand-in for Unity's Debug: messages to the console, errors to stderr; lines are not drawn.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f, bool depthTest = true)
		{
		}
	}
}
