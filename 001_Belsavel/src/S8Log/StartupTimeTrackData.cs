namespace Belsavel.S8Log
{
	/// <summary>
	/// One load-time row: the timed key, the load step, the milliseconds it took, whether it timed
	/// out and whether it was the first launch on the device.
	/// </summary>
	public class StartupTimeTrackData : S8LogTrackData
	{
		public string Key { get; set; }
		public string LoadStep { get; set; }
		public long StartupTimeMilliSec { get; set; }
		public bool TimedOut { get; set; }
		public bool IsFirstLaunch { get; set; }
	}
}
