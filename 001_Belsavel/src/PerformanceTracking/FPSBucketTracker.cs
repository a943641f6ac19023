using System.Collections;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Once started, adds every frame to the frame-rate buckets for the rest of the session.
	/// </summary>
	public class FPSBucketTracker
	{
		private bool _isTracking;
		private float _trackingStartTime;

		public FPSBucketTracker()
		{
			TrackingData = new FPSBucketTrackingData();
		}

		public FPSBucketTrackingData TrackingData { get; private set; }

		public bool HasData
		{
			get { return TrackingData.HasData; }
		}

		/// <summary>
		/// Milliseconds since StartTracking first ran; 0 before.
		/// </summary>
		public long TimeSinceTrackingStart
		{
			get { return _isTracking ? (long)((Time.realtimeSinceStartup - _trackingStartTime) * 1000f) : 0; }
		}

		/// <summary>
		/// A second call leaves the running tracking as it is.
		/// </summary>
		public void StartTracking()
		{
			if (_isTracking)
			{
				return;
			}
			_isTracking = true;
			_trackingStartTime = Time.realtimeSinceStartup;
			CoroutineHelper.StartCoroutine(TrackFrames());
		}

		private IEnumerator TrackFrames()
		{
			while (true)
			{
				yield return null;
				TrackingData.AddFrame(Time.unscaledDeltaTime);
			}
		}
	}
}
