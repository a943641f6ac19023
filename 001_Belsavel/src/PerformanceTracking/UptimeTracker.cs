using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.S8Log;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Times spans named by a key and its data (one timer for each pair); each finished span becomes
	/// an uptime record, held until the next flush.
	/// </summary>
	public class UptimeTracker : TimeTracker
	{
		private readonly Dictionary<string, KeyValuePair<string, string>> _timerKeys = new Dictionary<string, KeyValuePair<string, string>>();
		private readonly List<UptimeTrackData> _queuedTrackData = new List<UptimeTrackData>();

		public bool StartTimerWithKeyAndData(string key, string data)
		{
			string timerKey = TimerKey(key, data);
			if (!StartTimer(timerKey))
			{
				return false;
			}
			_timerKeys[timerKey] = new KeyValuePair<string, string>(key, data);
			return true;
		}

		public bool EndTimerWithKeyAndData(string key, string data)
		{
			return EndTimer(TimerKey(key, data));
		}

		public bool HasData()
		{
			return _queuedTrackData.Count > 0;
		}

		public override void EnableTimeTracking(bool enabled)
		{
			base.EnableTimeTracking(enabled);
			if (!enabled)
			{
				_timerKeys.Clear();
				_queuedTrackData.Clear();
			}
		}

		/// <summary>
		/// The records queued since the last flush, each ready to send; the queue is empty afterwards.
		/// </summary>
		public UptimeTrackData[] FlushData()
		{
			UptimeTrackData[] trackData = _queuedTrackData.ToArray();
			_queuedTrackData.Clear();
			return trackData;
		}

		protected override void OnTimerComplete(string key, long timeElapsed, bool timedOut)
		{
			base.OnTimerComplete(key, timeElapsed, timedOut);

			KeyValuePair<string, string> keyAndData;
			if (!_timerKeys.TryGetValue(key, out keyAndData))
			{
				return;
			}
			_timerKeys.Remove(key);

			// Null while the uptime category is not logging: the span is then dropped.
			UptimeTrackData trackData = Singleton<S8Logger>.Instance.GetTrackDataWithCategory<UptimeTrackData>(UptimeS8LogTracker.CAT_UPTIME);
			if (trackData == null)
			{
				return;
			}
			trackData.Key = keyAndData.Key;
			trackData.Data = keyAndData.Value;
			trackData.UptimeMilliSec = timeElapsed;
			_queuedTrackData.Add(trackData);
		}

		private static string TimerKey(string key, string data)
		{
			return key + ":" + data;
		}
	}
}
