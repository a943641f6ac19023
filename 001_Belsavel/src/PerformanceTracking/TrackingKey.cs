namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// A named span the performance tracker times, and which of its timers times it.
	/// </summary>
	public class TrackingKey
	{
		public enum KeyType
		{
			DialogShowTime,
			LoadTime,
			Uptime
		}

		public static readonly TrackingKey kLoginTrackingKey = new TrackingKey("login", KeyType.LoadTime);
		public static readonly TrackingKey kLaunchTrackingKey = new TrackingKey("launch", KeyType.LoadTime);
		/// <summary>The app's loading state, until its features have preloaded.</summary>
		public static readonly TrackingKey kLoadTrackingKey = new TrackingKey("load", KeyType.LoadTime);

		TrackingKey(string key, KeyType keyType)
		{
			Key = key;
			Type = keyType;
		}

		public string Key { get; private set; }

		public KeyType Type { get; private set; }
	}
}
