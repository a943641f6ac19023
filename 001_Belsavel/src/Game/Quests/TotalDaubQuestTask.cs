/*
 * Quest task that counts daubs: positive event counts add to progress, and UpdateProgress
 * overwrites progress with UserDaubs from the achievements model.
 */
using Belsavel.Core.GameContext;
using Belsavel.Events;

namespace Belsavel.Game.Quests
{
    public class TotalDaubQuestTask : Belsavel.Quests.QuestTask<TotalDaubEvent>
    {
        public TotalDaubQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoTotalDaub, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }

        protected override bool HandleReceivedEvent(TotalDaubEvent totalDaubEvent)
        {
            //if invalid event, return false right away
            if (totalDaubEvent.Count <= 0)
            {
                return false;
            }

            AddToProgress(totalDaubEvent.Count);
            return true;
        }

        public override bool UpdateProgress()
        {
            SetProgress(Belsavel.Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.UserDaubs);
            // Returns true even if UserDaubs equals the old progress.
            return true;
        }
    }
}
