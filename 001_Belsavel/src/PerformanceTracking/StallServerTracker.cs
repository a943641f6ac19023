using System;
using UnityEngine;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Counts stalls (frames longer than kStallThreshold seconds) while enabled, with the mean, the
	/// maximum and the standard deviation of their lengths in milliseconds.
	/// </summary>
	public class StallServerTracker : MonoBehaviour
	{
		public const float kStallThreshold = 0.1f;

		private int _stalls;
		private float _stallsSum;
		private float _stallsSquaresSum;
		private float _stallsMax;

		public bool IsTrackingEnabled { get; private set; }

		public void SetEnableTracking(bool enabled)
		{
			if (IsTrackingEnabled != enabled)
			{
				IsTrackingEnabled = enabled;
				ResetTracking();
			}
		}

		public void ResetTracking()
		{
			_stalls = 0;
			_stallsSum = 0f;
			_stallsSquaresSum = 0f;
			_stallsMax = 0f;
		}

		public bool HasData()
		{
			return _stalls > 0;
		}

		/// <summary>
		/// The stalls since the last flush or reset, or null when there were none.
		/// </summary>
		public StallSampleMessage FlushData()
		{
			if (!HasData())
			{
				return null;
			}

			StallSampleMessage message = new StallSampleMessage();
			message.stalls = _stalls;
			message.stallsAvg = _stallsSum / _stalls;
			message.stallsMax = _stallsMax;
			float variance = _stallsSquaresSum / _stalls - message.stallsAvg * message.stallsAvg;
			message.stallsStdDeviation = (float)Math.Sqrt(Math.Max(0f, variance));
			ResetTracking();
			return message;
		}

		void Update()
		{
			if (!IsTrackingEnabled || Time.unscaledDeltaTime <= kStallThreshold)
			{
				return;
			}

			float stallMilliseconds = Time.unscaledDeltaTime * 1000f;
			_stalls++;
			_stallsSum += stallMilliseconds;
			_stallsSquaresSum += stallMilliseconds * stallMilliseconds;
			_stallsMax = Math.Max(_stallsMax, stallMilliseconds);
		}
	}
}
