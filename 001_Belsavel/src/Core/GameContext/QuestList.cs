using Belsavel.Game.Quests;
using Belsavel.Quests;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The quest definitions (game-context "Quests"); each update rebuilds the QuestManager's
	/// quests, their tasks made by the app's task factory.
	/// </summary>
	public class QuestList : GameContextModel<QuestListMessage, QuestList>
	{
		protected override void HandleDataUpdated(QuestListMessage data)
		{
			QuestManager.Instance.ResetQuests(data.values ?? new QuestMessage[0], AppQuestTaskFactory.CreateTask);
		}
	}
}
