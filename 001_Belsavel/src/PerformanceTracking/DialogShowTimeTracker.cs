using System.Collections.Generic;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Times how long each dialog (the timer key is its name) takes to show, and sums the times per
	/// dialog until the next flush.
	/// </summary>
	public class DialogShowTimeTracker : TimeTracker
	{
		private readonly Dictionary<string, DialogShowTimeMessage> _shownDialogs = new Dictionary<string, DialogShowTimeMessage>();
		// Total time per dialog; avgTime is worked out from it at flush.
		private readonly Dictionary<string, long> _totalTimes = new Dictionary<string, long>();

		public bool HasData()
		{
			return _shownDialogs.Count > 0;
		}

		public override void EnableTimeTracking(bool enabled)
		{
			base.EnableTimeTracking(enabled);
			if (!enabled)
			{
				_shownDialogs.Clear();
				_totalTimes.Clear();
			}
		}

		/// <summary>
		/// One message per dialog shown since the last flush, or null when none was.
		/// </summary>
		public DialogShowTimeMessage[] FlushData()
		{
			if (!HasData())
			{
				return null;
			}

			DialogShowTimeMessage[] messages = new DialogShowTimeMessage[_shownDialogs.Count];
			int i = 0;
			foreach (KeyValuePair<string, DialogShowTimeMessage> pair in _shownDialogs)
			{
				pair.Value.avgTime = _totalTimes[pair.Key] / pair.Value.shownCount;
				messages[i++] = pair.Value;
			}
			_shownDialogs.Clear();
			_totalTimes.Clear();
			return messages;
		}

		protected override void OnTimerComplete(string key, long timeElapsed, bool timedOut)
		{
			base.OnTimerComplete(key, timeElapsed, timedOut);

			DialogShowTimeMessage message;
			if (!_shownDialogs.TryGetValue(key, out message))
			{
				message = new DialogShowTimeMessage();
				message.name = key;
				_shownDialogs[key] = message;
				_totalTimes[key] = 0;
			}
			message.shownCount++;
			message.maxTime = System.Math.Max(message.maxTime, timeElapsed);
			_totalTimes[key] += timeElapsed;
		}
	}
}
