/*
 * On entry, plays the game mode's intro tutorial when the data source supplies one.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Tutorials;


namespace Belsavel.Game
{
	public class GameModeIntroStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		protected override void HandleStateEntered()
		{
			int tutorialId = DataSource.GameModeIntroTutorialId;
			// Ids of zero or below skip the tutorial.
			if (tutorialId > 0)
			{
				TutorialManager.Instance.PlayTutorial(tutorialId);
			}
		}
	}
}
