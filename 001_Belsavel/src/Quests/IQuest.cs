using System.Collections.Generic;

namespace Belsavel.Quests
{
	/// <summary>
	/// A quest: its tasks, and the quests that follow it once it is done (Children).
	/// </summary>
	public interface IQuest
	{
		int Id { get; }
		List<IQuest> Children { get; }

		bool IsRoot();
		List<IQuestTask> GetTasksWithType(QuestTaskType taskType);
	}
}
