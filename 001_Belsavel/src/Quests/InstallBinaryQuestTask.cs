using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// The cross-promo task to install another of the maker's games.
	/// </summary>
	public class InstallBinaryQuestTask : CrossPromoQuestTask
	{
		public InstallBinaryQuestTask(QuestTaskMessage message) : base(message)
		{
		}

		public override QuestTaskType GetTaskType()
		{
			return QuestTaskType.QuestTaskInstallBinary;
		}
	}
}
