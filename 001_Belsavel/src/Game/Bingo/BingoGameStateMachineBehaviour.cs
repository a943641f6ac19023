/*
 * When the animator enters this state machine, compares the user's level with the configured
 * minimum to set the ExtraBallsMinLevelMet flag. It then has Delegate remove temporary cards and
 * clears the quest slider queue, so Delegate must be set before entry.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
    public class BingoGameStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
    {
        #region IBingoRoomState

        public IBingoRoomStateDataSource DataSource { get; set; }
        public IBingoRoomStateDelegate Delegate { get; set; }

        #endregion

        #region AppStateMachineBehaviour Overrides

        protected override void HandleStateMachineEntered()
        {
            AnimatorWrapper.SetBool("ExtraBallsMinLevelMet", GameContextModel<Core.GameContext.IUserInfoMessage, UserInfo>.Instance.Level >= GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraBallsMinLevel);

            Delegate.RemoveTemporaryCards();
            QuestUIManager.Instance.ClearCompleteSliderViewQueue();
        }

        #endregion
    }
}
