using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Times named spans while tracking is enabled: StartTimer starts a stopwatch for the key and
	/// EndTimer stops it and reports the elapsed milliseconds through OnTimerComplete. A key that
	/// is already running does not restart; a stopped key keeps its time until started again.
	/// </summary>
	public class TimeTracker : MonoBehaviour
	{
		protected Dictionary<string, S8Stopwatch> _timers = new Dictionary<string, S8Stopwatch>();

		private readonly HashSet<string> _runningKeys = new HashSet<string>();
		private bool _isTimeTrackingEnabled;

		public virtual void EnableTimeTracking(bool enabled)
		{
			_isTimeTrackingEnabled = enabled;
			if (!enabled)
			{
				_timers.Clear();
				_runningKeys.Clear();
			}
		}

		public bool StartTimer(string key)
		{
			if (!_isTimeTrackingEnabled || string.IsNullOrEmpty(key) || _runningKeys.Contains(key))
			{
				return false;
			}
			var stopwatch = new S8Stopwatch();
			_timers[key] = stopwatch;
			_runningKeys.Add(key);
			stopwatch.Start();
			return true;
		}

		public bool CanEndTimer(string key)
		{
			return _isTimeTrackingEnabled && key != null && _runningKeys.Contains(key);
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
		/// Milliseconds on the key's stopwatch so far (0 for a key never started).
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
