/*
 * Quest task that tracks the highest cash won in a single game. Events can only raise progress,
 * and UpdateProgress resyncs it from the achievements model's MaxCashPerGame.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class CashPerGameQuestTask : Belsavel.Quests.QuestTask<CashPerGameEvent>
    {
        public CashPerGameQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoCashPerGame, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }
        
        protected override bool HandleReceivedEvent(CashPerGameEvent cashPerGameEvent)
        {
            //if invalid event, return false right away
            if (cashPerGameEvent.Amount < 0)
            {
                return false;
            }
            //check if current progress is higher than amount
            int oldProgress = GetProgressAsInt();
            // Keeps the maximum: with progress 500, an amount of 300 or 500 is ignored and 800
            // sets progress to 800.
            if (cashPerGameEvent.Amount <= oldProgress)
            {
                return false;
            }

            SetProgress(cashPerGameEvent.Amount);
            return true;
        }

        public override bool UpdateProgress()
        {
            SetProgress(Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.MaxCashPerGame);
            // Reports a change even when the stored value stays the same.
            return true;
        }			
    }
}
