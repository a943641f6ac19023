using Belsavel.Quests;
using Belsavel.Game.Bingo;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.CrossPromo
{
    /// <summary>
    /// This quest task will update when we play Bingo your mobile game.
    /// Outpayload contains and empty object as a response to the event.
    /// We will only complete this quest task, do not give any reward.
    /// Reward will be given after this quest is completed.
    /// </summary>
    public class QuestTaskBingoCrossPromo : QuestTask<BingoCrossPromoGamePlayedEvent>
    {
        /// <summary>
        /// AlwaysSend mode sends the change event even though the payload is empty.
        /// </summary>
        public QuestTaskBingoCrossPromo(QuestTaskMessage message, IQuest quest)
            : base(message, quest, AppQuestTaskType.QuestTaskBingoXPromo, SendQTChangeEventMode.AlwaysSend)
        {
        }

        /// <summary>
        /// Any received event completes the task at once by setting progress to its target; the
        /// event carries no data to check.
        /// </summary>
        protected override bool HandleReceivedEvent(BingoCrossPromoGamePlayedEvent eventReceived)
        {
            SetProgress(GetTarget());
            return true;
        }

        public override bool IsCrossPromoQuestTask
        {
            get
            {
                return true;
            }
        }
    }
}
