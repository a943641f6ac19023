using System;
using System.Collections;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// A label counting down to a target time: once a second it shows the seconds left through the
	/// formatter (hours, minutes and seconds by default), tells the counting-down callback, and calls
	/// the finished callback once when no time is left.
	/// </summary>
	[RequireComponent(typeof(FontController))]
	public class CountdownLabel : MonoBehaviour
	{
		public delegate string TimeFormatDelegate(long seconds);

		public delegate void OnCountingDown(long remainingSeconds);

		protected long _targetTime;

		/// <summary>Kept by a later SetupCountdown that passes no formatter.</summary>
		public TimeFormatDelegate TimeFormatter { get; set; }

		private OnCountingDown _onCountingDown;
		private Action _onFinished;
		private Coroutine _countdown;

		public void SetupCountdown(long seconds, TimeFormatDelegate formatter = null, OnCountingDown onCountingDown = null, Action onCountdownComplete = null)
		{
			_targetTime = TimeUtils.Now + seconds;
			if (formatter != null)
				TimeFormatter = formatter;
			else if (TimeFormatter == null)
				TimeFormatter = TimeUtils.FormatInHMS;
			_onCountingDown = onCountingDown;
			_onFinished = onCountdownComplete;
			RestartCountdown();
		}

		public void StopCountdown()
		{
			if (_countdown != null)
			{
				StopCoroutine(_countdown);
				_countdown = null;
			}
		}

		public void RestartCountdown()
		{
			StopCountdown();
			if (TimeFormatter == null)
			{
				return;
			}
			if (!isActiveAndEnabled)
			{
				ShowRemaining(Math.Max(0, _targetTime - TimeUtils.Now));
				return;
			}
			_countdown = StartCoroutine(CountDown());
		}

		private IEnumerator CountDown()
		{
			while (true)
			{
				long remaining = Math.Max(0, _targetTime - TimeUtils.Now);
				ShowRemaining(remaining);
				if (remaining == 0)
				{
					_countdown = null;
					Action onFinished = _onFinished;
					_onFinished = null;
					if (onFinished != null)
					{
						onFinished();
					}
					yield break;
				}
				yield return new WaitForSeconds(1f);
			}
		}

		private void ShowRemaining(long remaining)
		{
			GetComponent<FontController>().text = TimeFormatter(remaining);
			if (_onCountingDown != null)
			{
				_onCountingDown(remaining);
			}
		}
	}
}
