using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	/// <summary>
	/// A quest: its tasks, and the quests that follow it once it is done (Children).
	/// </summary>
	public interface IQuest
	{
		int Id { get; }
		List<IQuest> Children { get; }
		List<IQuestTask> Tasks { get; }
		List<IReward> Rewards { get; }

		/// <summary>
		/// A cross-promo quest is done in another of the maker's games.
		/// </summary>
		bool IsCrossPromoQuest { get; }
		/// <summary>
		/// True until the player has seen the quest's intro.
		/// </summary>
		bool IsNew { get; set; }
		bool SeenComplete { get; set; }
		bool IsComplete { get; }
		/// <summary>
		/// A time-dependent quest ends at a set time; after it, it is expired.
		/// </summary>
		bool IsTimeDependent { get; }
		bool IsExpired { get; }
		bool HasExpiredView { get; }

		QuestMessage GetData();
		/// <summary>
		/// Seconds left until the quest ends; 0 for a quest that never ends or has ended.
		/// </summary>
		long GetTimeRemaining();
		/// <summary>
		/// True once every task has reached its target.
		/// </summary>
		bool CanComplete();
		bool IsRoot();
		List<IQuestTask> GetTasksWithType(QuestTaskType taskType);
	}
}
