namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The clock of a bingo round, in seconds: real time since start-up, scaled by
	/// UnityEngine.Time.timeScale as it passes.
	/// </summary>
	public static class ScaledRealtimeManager
	{
		public static float Time
		{
			get { return UnityEngine.Time.time; }
		}
	}
}
