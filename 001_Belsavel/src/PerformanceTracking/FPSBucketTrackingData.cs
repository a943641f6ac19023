using System;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Seconds spent at each frame rate, in buckets of kBucketWidth frames per second; the last
	/// bucket takes every higher rate.
	/// </summary>
	public class FPSBucketTrackingData
	{
		public const int kBucketWidth = 10;

		private readonly float[] _buckets = new float[7];

		public int FPSBucketDataLength
		{
			get { return _buckets.Length; }
		}

		public bool HasData
		{
			get { return Array.Exists(_buckets, seconds => seconds > 0f); }
		}

		public void AddFrame(float frameSeconds)
		{
			if (frameSeconds <= 0f)
			{
				return;
			}
			int bucket = Math.Min((int)(1f / frameSeconds) / kBucketWidth, _buckets.Length - 1);
			_buckets[bucket] += frameSeconds;
		}

		/// <summary>
		/// Copies the buckets into data and empties them; false, with data untouched, when there is
		/// nothing to send.
		/// </summary>
		public bool FlushData(float[] data)
		{
			if (!HasData)
			{
				return false;
			}
			Array.Copy(_buckets, data, Math.Min(_buckets.Length, data.Length));
			Array.Clear(_buckets, 0, _buckets.Length);
			return true;
		}
	}
}
