using System;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public static class SimulatedTimeUtil
	{
		/// <summary>
		/// Calls back after delay seconds of round time (true if stopped first). Time still to
		/// be replayed this frame counts as already passed, so a replayed round keeps its pace.
		/// </summary>
		public static ICoroutineHelper DoAfterDelay(this float delay, Action<bool> stopped)
		{
			return CoroutineHelper.DoAfterDelay(Math.Max(0f, delay - SimulatedTime.SimulatedTimeLeftThisFrame), stopped);
		}
	}
}
