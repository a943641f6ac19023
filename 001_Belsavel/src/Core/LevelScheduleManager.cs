namespace Belsavel.Core
{
	/// <summary>
	/// The experience each level needs, from the "LevelSchedule" game-context data. The message
	/// carries no thresholds in this build, so no progress into a level can be measured and the
	/// share is 0.
	/// </summary>
	public class LevelScheduleManager : GameContextModel<LevelScheduleMessage, LevelScheduleManager>
	{
		/// <summary>
		/// How far the experience is into the level, from 0 to 1.
		/// </summary>
		public float GetExperiencePercentage(int level, long experience)
		{
			return 0f;
		}
	}
}
