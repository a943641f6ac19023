using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	public interface IQuestTask
	{
		QuestTaskMessage GetData();
		double GetTarget();
	}
}
