/*
 * Quest task that counts opened chests: positive event counts add to progress, and UpdateProgress
 * resets progress to OpenedChestsCount from the achievements model, always returning true.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Quests
{
	public class TotalChestsOpenedQuestTask : QuestTask<ChestOpenedEvent>
	{
		public TotalChestsOpenedQuestTask(QuestTaskMessage message, IQuest quest) : 
		base(message, quest, AppQuestTaskType.QuestTaskBingoTotalChestsOpened, SendQTChangeEventMode.AlwaysSend)
		{
			
		}
		
		protected override bool HandleReceivedEvent(ChestOpenedEvent chestOpenedEvent)
		{
			//if invalid event, return false right away
			if (chestOpenedEvent.Count <= 0)
			{
				return false;
			}
			
			// Progress grows between resyncs; UpdateProgress overwrites it with the model's count.
			AddToProgress(chestOpenedEvent.Count);
			return true;
		}

		public override bool UpdateProgress()		
		{
			SetProgress(Core.GameContextModel<Game.Bingo.BingoUserAchievementsMessage, Game.Bingo.BingoUserAchievements>.Instance.OpenedChestsCount);
			return true;
		}
	}
}
