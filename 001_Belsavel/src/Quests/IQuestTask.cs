using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	public interface IQuestTask
	{
		bool IsCrossPromoQuestTask { get; }
		bool IsComplete { get; }

		QuestTaskMessage GetData();
		QuestTaskType GetTaskType();
		double GetProgress();
		double GetTarget();
		/// <summary>
		/// Rebuilds progress from the player's stored totals; true when it changed.
		/// </summary>
		bool UpdateProgress();
		void AttachToEvents();
		void DetachFromEvents();
	}
}
