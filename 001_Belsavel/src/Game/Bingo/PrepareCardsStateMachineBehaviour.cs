/*
 * Animator state that asks the delegate to prepare temporary cards for the animator's CardCount,
 * then sets PrepareCardsComplete once the delegate calls back.
 */
using Belsavel.Game;
using Belsavel.Game.API;

namespace Belsavel.Game.Bingo
{
    public class PrepareCardsStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
    {
        private const string kPrepareCardsCompleteTriggerName = "PrepareCardsComplete";

        public IBingoRoomStateDataSource DataSource { get; set; }

        public IBingoRoomStateDelegate Delegate { get; set; }

        protected override void HandleStateEntered()
        {
            int cardCount = AnimatorWrapper.GetInteger("CardCount");
            Delegate.PrepareTemporaryCards(cardCount, PrepareCardsComplete);
        }

        /// <summary>
        /// Public callback handed to the delegate; setting the trigger lets the animator move on.
        /// </summary>
        public void PrepareCardsComplete()
        {
            AnimatorWrapper.SetTrigger(kPrepareCardsCompleteTriggerName);
        }
    }
}
