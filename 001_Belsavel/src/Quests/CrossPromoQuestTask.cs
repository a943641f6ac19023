using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// A cross-promo task, done in another of the maker's games. That happens outside this game, so no
	/// game event advances it, and its progress (kept by the server) is not in this model: it stays at none.
	/// </summary>
	public abstract class CrossPromoQuestTask : IQuestTask
	{
		private readonly QuestTaskMessage _message;

		protected CrossPromoQuestTask(QuestTaskMessage message)
		{
			_message = message;
		}

		public bool IsCrossPromoQuestTask { get { return true; } }

		public bool IsComplete { get { return false; } }

		public QuestTaskMessage GetData()
		{
			return _message;
		}

		public abstract QuestTaskType GetTaskType();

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
