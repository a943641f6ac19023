/*
 * Implements IQuest with fixed answers: id 0, no time remaining, and a root quest that can never
 * be completed. The three lists are created once in the constructor and handed out as the same
 * instances. GetTasksWithType, by contrast, builds a new empty list on each call.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	/// <summary>
	/// Stands for no quest: no tasks, no rewards, an empty message; never new, complete or expired.
	/// </summary>
	public class NullQuest : IQuest
	{
		/// <summary>
		/// GetData always returns this one instance, so a change made through it shows on later
		/// calls.
		/// </summary>
		private readonly QuestMessage _message = new QuestMessage();

		public NullQuest()
		{
			// The lists stay mutable and are returned by reference, so anything a caller adds to
			// them persists.
			Children = new List<IQuest>();
			Tasks = new List<IQuestTask>();
			Rewards = new List<IReward>();
		}

		public int Id { get { return 0; } }
		public List<IQuest> Children { get; private set; }
		public List<IQuestTask> Tasks { get; private set; }
		public List<IReward> Rewards { get; private set; }
		public bool IsCrossPromoQuest { get { return false; } }
		/// <summary>
		/// Writes are dropped, so setting true and then reading back still gives false.
		/// </summary>
		public bool IsNew { get { return false; } set { } }
		public bool SeenComplete { get { return false; } set { } }
		public bool IsComplete { get { return false; } }
		public bool IsTimeDependent { get { return false; } }
		public bool IsExpired { get { return false; } }
		public bool HasExpiredView { get { return false; } }

		public QuestMessage GetData()
		{
			return _message;
		}

		public long GetTimeRemaining()
		{
			return 0;
		}

		public bool CanComplete()
		{
			return false;
		}

		public bool IsRoot()
		{
			return true;
		}

		public List<IQuestTask> GetTasksWithType(QuestTaskType taskType)
		{
			return new List<IQuestTask>();
		}
	}
}
