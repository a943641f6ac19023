/*
 * Keeps a static list of sound controllers whose IgnoreBallsCalled matches SimulatedTime.IsActive.
 * The flag is set when a controller is registered and again on every change, so batches called
 * during simulated time are not voiced. Controllers stay in the list, and keep being updated,
 * until Unmanage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	// this is a singleton object that manages the simulated time sensitive component of BallCallerSoundControllers
	public static class BallCallerSoundControllerSimulatedTimeManager
	{
		private static List<BallCallerSoundController> _controllersManaged  = new List<BallCallerSoundController>();

		/// <summary>
		/// The static constructor runs once before the class is first used, so this subscription is
		/// made once and never removed.
		/// </summary>
		static BallCallerSoundControllerSimulatedTimeManager()
		{
			SimulatedTime.IsActiveChanged += HandleSimulatedTimeIsActiveChanged;
		}

		public static void Manage(BallCallerSoundController soundController)
		{
			// Duplicates are not checked, and List.Remove removes only the first match, so a
			// controller managed twice needs two Unmanage calls.
			_controllersManaged.Add(soundController);
			soundController.IgnoreBallsCalled = SimulatedTime.IsActive;
		}

		public static void Unmanage(BallCallerSoundController soundController)
		{
			_controllersManaged.Remove(soundController);
		}

		private static void HandleSimulatedTimeIsActiveChanged(bool isActive)
		{
			for (var i = 0; i < _controllersManaged.Count; ++i)
			{
				var controller = _controllersManaged[i];
				controller.IgnoreBallsCalled = isActive;
			}
		}
	}
}
