/*
 * Quest task that counts cards played: positive event counts add to progress, and UpdateProgress
 * resets progress to the achievements model's CardsPlayed, always returning true.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class TotalCardsPlayedQuestTask : Belsavel.Quests.QuestTask<CardsPlayedEvent>
    {
        public TotalCardsPlayedQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoTotalCardsPlayed, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }

        protected override bool HandleReceivedEvent(CardsPlayedEvent cardsPlayedEvent)
        {
            //if invalid event, return false right away
            if (cardsPlayedEvent.Count <= 0)
            {
                return false;
            }

            // Progress grows between resyncs; the next UpdateProgress overwrites it with the
            // model's total.
            AddToProgress(cardsPlayedEvent.Count);
            return true;
        }

        public override bool UpdateProgress()
        {
            SetProgress(Belsavel.Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.CardsPlayed);
            return true;
        }
    }
}
