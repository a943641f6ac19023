/*
 * Animator state for the tournament-mode intro that plays the data source's intro tutorial on
 * entry; an id of zero or less means no tutorial is played.
 */
using Belsavel.Game.Bingo;
using Belsavel.Tutorials;

namespace Belsavel.Game
{
    public class TournamentModeIntroStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
    {
        public IBingoRoomStateDataSource DataSource { get; set; }

        public IBingoRoomStateDelegate Delegate { get; set; }

        protected override void HandleStateEntered()
        {
            int tutorialId = DataSource.TournamentModeIntroTutorialId;

            if (tutorialId > 0)
            {
                TutorialManager.Instance.PlayTutorial(tutorialId);
            }
        }
    }
}
