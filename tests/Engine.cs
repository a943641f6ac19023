using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belsavel.Tests
{
	/// <summary>Helpers for tests that run frames: a clean scene and a fixed frame step.</summary>
	static class Engine
	{
		public static void Reset()
		{
			EngineLoop.UnloadScene(true);
		}

		public static void Run(int frames, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < frames; i++)
				EngineLoop.RunFrame(deltaTime);
		}
	}
}
