using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// The cross-promo task to reach a level in another of the maker's games.
	/// </summary>
	public class LevelUpBinaryQuestTask : CrossPromoQuestTask
	{
		public LevelUpBinaryQuestTask(QuestTaskMessage message) : base(message)
		{
		}

		public override QuestTaskType GetTaskType()
		{
			return QuestTaskType.QuestTaskLevelUpBinary;
		}
	}
}
