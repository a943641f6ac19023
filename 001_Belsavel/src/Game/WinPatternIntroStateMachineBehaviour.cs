/*
 * Animator state that plays the win pattern tutorial and moves on when it ends. Players at or
 * below BingoHintsMaxLevel get the hints tutorial, and others get the hints-disabled one. If the
 * tutorial plays, the state waits for its completion event and cancels the tutorial if the room is
 * left. If it does not play, the WinPatternTutorialSeen trigger is set at once, and exiting the
 * state drops both subscriptions.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Tutorials;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
    public class WinPatternIntroStateMachineBehaviour : AppStateMachineBehaviour
    {        
        const string kWinPatternTutorialSeen = "WinPatternTutorialSeen";

        private int _tutorialId;

        protected override void HandleStateEntered ()
        {
            // Stored so the completion callback can ignore other tutorials. A level equal to
            // BingoHintsMaxLevel still gets the hints tutorial.
            _tutorialId = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level <= GameContextModel<AppConstantsMessage, AppConstants>.Instance.BingoHintsMaxLevel
                ? GameContextModel<AppConstantsMessage, AppConstants>.Instance.BingoHintsTutorialId
                : GameContextModel<AppConstantsMessage, AppConstants>.Instance.BingoHintsDisabledTutorialId;
           
            bool playedTutorial = TutorialManager.Instance.PlayTutorial(_tutorialId);

            if (playedTutorial)
            {
                TutorialManager.TutorialComplete += TutorialCompleteCallback;
                BingoRoomController.RoomExit += HandleRoomExited;
            }
            else
            {
                this.AnimatorWrapper.SetTrigger(kWinPatternTutorialSeen);
            }
        }

        protected override void HandleStateExitedOrDestroyed()
        {
            TutorialManager.TutorialComplete -= TutorialCompleteCallback;
            BingoRoomController.RoomExit -= HandleRoomExited;
        }

        private void TutorialCompleteCallback(int finishedTutorialId)
        {
            if (finishedTutorialId != _tutorialId)
            {
                return;
            }

            this.AnimatorWrapper.SetTrigger(kWinPatternTutorialSeen);
            TutorialManager.TutorialComplete -= TutorialCompleteCallback;
        }

        private void HandleRoomExited(IRoom room)
        {
            TutorialManager.Instance.CancelCurrentTutorial();
        }
    }
}
