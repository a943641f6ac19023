using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// The experience each level needs, from the "LevelSchedule" game-context data: the experience
	/// at which each level starts.
	/// </summary>
	public class LevelScheduleManager : GameContextModel<LevelScheduleMessage, LevelScheduleManager>
	{
		/// <summary>
		/// How far the experience is from the start of the level to the start of the next, from 0 to
		/// 1; 1 at the last level of the schedule, 0 without a schedule.
		/// </summary>
		public float GetExperiencePercentage(int level, long experience)
		{
			if (Data == null || level < 1 || level > Data.levelExperience.Count)
				return 0f;
			if (level == Data.levelExperience.Count)
				return 1f;
			long start = Data.levelExperience[level - 1];
			long next = Data.levelExperience[level];
			return next > start ? Mathf.Clamp01((float)(experience - start) / (next - start)) : 1f;
		}
	}
}
