using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine with its own PlayerPrefs folder, as a new start of the game would.
public abstract class EngineTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

	protected EngineTest()
	{
		EngineHost.Reset();
		Application.persistentDataPath = DataPath;
	}

	public virtual void Dispose()
	{
		EngineHost.Reset();
		if (Directory.Exists(DataPath))
			Directory.Delete(DataPath, true);
	}

	// Runs frames until the condition holds; fails after the limit.
	protected static int RunUntil(Func<bool> condition, int maxFrames = 1000)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (condition())
				return i;
			EngineHost.Frame();
		}
		Assert.Fail("condition not met in " + maxFrames + " frames");
		return maxFrames;
	}
}
