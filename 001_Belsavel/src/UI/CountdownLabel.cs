using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Counts down to a target time (unix seconds) and writes the remaining time into the
	/// FontController beside it, once a second. At zero it stops and calls the completion action.
	/// </summary>
	[RequireComponent(typeof(FontController))]
	public class CountdownLabel : MonoBehaviour
	{
		public delegate string TimeFormatDelegate(int seconds);
		public delegate void OnCountingDown(long remainingSeconds);

		protected long _targetTime;
		private bool _counting;
		private long _shownRemaining = -1;
		private OnCountingDown _onCountingDown;
		private Action _onCountdownComplete;

		/// <summary>Kept across SetupCountdown calls that pass no formatter.</summary>
		public TimeFormatDelegate TimeFormatter { get; set; }

		public void SetupCountdown(long seconds, TimeFormatDelegate formatter = null, OnCountingDown onCountingDownCallback = null, Action onCountdownComplete = null)
		{
			if (formatter != null)
				TimeFormatter = formatter;
			_onCountingDown = onCountingDownCallback;
			_onCountdownComplete = onCountdownComplete;
			_targetTime = TimeUtils.Now + seconds;
			RestartCountdown();
		}

		public void RestartCountdown()
		{
			_counting = true;
			_shownRemaining = -1;
			Tick();
		}

		public void StopCountdown()
		{
			_counting = false;
		}

		protected virtual void Update()
		{
			if (_counting)
				Tick();
		}

		private void Tick()
		{
			long remaining = Math.Max(0, _targetTime - TimeUtils.Now);
			if (remaining == _shownRemaining)
				return;

			_shownRemaining = remaining;
			GetComponent<FontController>().text = Format(remaining);
			if (_onCountingDown != null)
				_onCountingDown(remaining);

			if (remaining == 0)
			{
				_counting = false;
				if (_onCountdownComplete != null)
					_onCountdownComplete();
			}
		}

		private string Format(long seconds)
		{
			if (TimeFormatter != null)
				return TimeFormatter((int)seconds);
			var span = TimeSpan.FromSeconds(seconds);
			return string.Format("{0}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
		}
	}
}
