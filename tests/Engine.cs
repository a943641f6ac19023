using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belsavel.Tests
{
	/// <summary>Helpers for tests that run frames: a clean scene and a fixed frame step.</summary>
	static class Engine
	{
		static Dictionary<FieldInfo, object> _staticEvents;

		/// <summary>
		/// Unloads the scene and puts the game's static events back as they were before the first
		/// test, so listeners left by an earlier test (a controller never disposed) hear nothing.
		/// </summary>
		public static void Reset()
		{
			EngineLoop.UnloadScene(true);
			if (_staticEvents == null)
			{
				// A class that joins a static event in its static constructor joins it once per process:
				// it runs before the snapshot, so each reset keeps it joined.
				foreach (Type joiner in new[] { typeof(Belsavel.Game.Bingo.BingoGameStats), typeof(Belsavel.Core.UserLevelManager), typeof(Belsavel.Game.Bingo.BallCallerSoundControllerSimulatedTimeManager) })
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(joiner.TypeHandle);
				_staticEvents = new Dictionary<FieldInfo, object>();
				foreach (Type type in typeof(Belsavel.Core.Initialization.SharedInit).Assembly.GetTypes())
				{
					if (type.ContainsGenericParameters)
						continue;
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Delegate).IsAssignableFrom(field.FieldType) && !field.IsInitOnly && !field.IsLiteral)
							_staticEvents[field] = field.GetValue(null);
				}
				return;
			}
			foreach (KeyValuePair<FieldInfo, object> entry in _staticEvents)
				entry.Key.SetValue(null, entry.Value);
		}

		public static void Run(int frames, float deltaTime = 1f / 30f)
		{
			for (int i = 0; i < frames; i++)
				EngineLoop.RunFrame(deltaTime);
		}
	}
}
