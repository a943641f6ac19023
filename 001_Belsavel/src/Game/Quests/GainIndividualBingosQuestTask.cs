/*
 * Quest task that adds up bingo counts, taking events only from the room named by the first
 * criterion.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class GainIndividualBingosQuestTask : Belsavel.Quests.QuestTask<TotalBingoEvent>
    {
        public GainIndividualBingosQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) : 
        base(message, quest, AppQuestTaskType.QuestTaskBingoGainIndividualBingos, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }
        protected override bool HandleReceivedEvent(TotalBingoEvent totalBingoEvent)
        {
            //if invalid event, return false right away  
            if(totalBingoEvent.RoomId.ToString() != _taskMessage.criteria[0].exactTarget)
            {
                return false;
            }       
            if(totalBingoEvent.Count <= 0)
            {
                return false;
            }

            AddToProgress(totalBingoEvent.Count);
            return true;
        }

        public override bool UpdateProgress()
        {
            // Progress is not resynced here and only grows from events, yet true is still
            // returned.
            return true;
        }			
    }
}
