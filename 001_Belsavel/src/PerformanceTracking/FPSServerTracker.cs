using System;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// The frame-rate tracker whose statistics go to the server. Every sample is also announced
	/// through OnSampleTaken, which drives the performance tiers.
	/// </summary>
	public class FPSServerTracker : FPSTracker
	{
		public static event Action<float> OnSampleTaken = delegate { };

		protected override void TakeSample()
		{
			int samples = _samplesTaken;
			base.TakeSample();
			if (_samplesTaken != samples)
				OnSampleTaken(_frameRate);
		}

		/// <summary>
		/// The statistics since the last flush, after which tracking starts over.
		/// </summary>
		public FPSSampleMessage FlushData()
		{
			FPSSampleMessage message = new FPSSampleMessage();
			message.fpsAvg = _frameRateAverage;
			message.fpsMin = _samplesTaken > 0 ? _frameRateMin : 0;
			message.fpsStdDeviation = _samplesTaken > 1 ? (float)Math.Sqrt(_frameRateVarianceSum / (_samplesTaken - 1)) : 0;
			ResetTracking();
			return message;
		}
	}
}
