using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Named stopwatches: a timer runs from StartTimer to EndTimer, and its elapsed milliseconds go
	/// to OnTimerComplete. Timers start only while time tracking is enabled.
	/// </summary>
	public class TimeTracker : MonoBehaviour
	{
		protected Dictionary<string, S8Stopwatch> _timers = new Dictionary<string, S8Stopwatch>();
		private readonly HashSet<string> _runningKeys = new HashSet<string>();

		public bool IsTimeTrackingEnabled { get; private set; }

		public virtual void EnableTimeTracking(bool enabled)
		{
			IsTimeTrackingEnabled = enabled;
			if (!enabled)
			{
				_timers.Clear();
				_runningKeys.Clear();
			}
		}

		/// <summary>
		/// Starting a running key starts it again from zero.
		/// </summary>
		public bool StartTimer(string key)
		{
			if (!IsTimeTrackingEnabled || string.IsNullOrEmpty(key))
			{
				return false;
			}

			S8Stopwatch stopwatch = new S8Stopwatch();
			_timers[key] = stopwatch;
			_runningKeys.Add(key);
			stopwatch.Start();
			return true;
		}

		protected bool CanEndTimer(string key)
		{
			return IsTimeTrackingEnabled && key != null && _runningKeys.Contains(key);
		}

		public bool EndTimer(string key)
		{
			if (!CanEndTimer(key))
			{
				return false;
			}

			S8Stopwatch stopwatch = _timers[key];
			stopwatch.Stop();
			OnTimerComplete(key, stopwatch.ElapsedMilliseconds, false);
			return true;
		}

		/// <summary>
		/// 0 for a key never started.
		/// </summary>
		public long ElapsedTimeForKey(string key)
		{
			S8Stopwatch stopwatch;
			if (key == null || !_timers.TryGetValue(key, out stopwatch))
			{
				return 0;
			}
			return stopwatch.ElapsedMilliseconds;
		}

		protected virtual void OnTimerComplete(string key, long timeElapsed, bool timedOut)
		{
			_runningKeys.Remove(key);
		}
	}
}
