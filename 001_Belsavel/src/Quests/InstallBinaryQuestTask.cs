using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// The cross-promo task to install another of the maker's games. That happens outside this game, so no game event
	/// advances it, and its progress (kept by the server) is not in this model: it stays at none.
	/// </summary>
	public class InstallBinaryQuestTask : IQuestTask
	{
		private readonly QuestTaskMessage _message;

		public InstallBinaryQuestTask(QuestTaskMessage message)
		{
			_message = message;
		}

		public bool IsCrossPromoQuestTask { get { return true; } }

		public bool IsComplete { get { return false; } }

		public QuestTaskMessage GetData()
		{
			return _message;
		}

		public QuestTaskType GetTaskType()
		{
			return QuestTaskType.QuestTaskInstallBinary;
		}

		public double GetProgress()
		{
			return 0;
		}

		public double GetTarget()
		{
			return _message.target;
		}

		public bool UpdateProgress()
		{
			return false;
		}

		public void AttachToEvents()
		{
		}

		public void DetachFromEvents()
		{
		}
	}
}
