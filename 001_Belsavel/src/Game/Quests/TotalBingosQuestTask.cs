/*
 * Quest task that counts bingos: each event with a positive count adds to progress, and
 * UpdateProgress replaces progress with CardsBingoed from the achievements model, always reporting
 * a change.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class TotalBingosQuestTask : Belsavel.Quests.QuestTask<TotalBingoEvent>
    {
        public TotalBingosQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoTotalBingo, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }

        protected override bool HandleReceivedEvent(TotalBingoEvent totalBingoEvent)
        {
            //if invalid event, return false right away
            if (totalBingoEvent.Count <= 0)
            {
                return false;
            }

            // Progress 10 and an event count of 2 give 12.
            AddToProgress(totalBingoEvent.Count);
            return true;
        }

        public override bool UpdateProgress()
        {
            SetProgress(Belsavel.Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.CardsBingoed);
            return true;
        }
    }
}
