using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	/// <summary>
	/// The base the app's quest tasks derive from (see QuestTaskBase).
	/// </summary>
	public abstract class QuestTask<TEvent> : QuestTaskBase<TEvent>
	{
		protected QuestTask(QuestTaskMessage message, IQuest quest, QuestTaskType taskType, SendQTChangeEventMode sendMode)
			: base(message, quest, taskType, sendMode)
		{
		}
	}
}
