using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using Belsavel.Tutorials;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class GameModeIntroTests
	{
		/// <summary>
		/// Entering a room whose game type names an intro tutorial plays that tutorial (added to the
		/// tutorial manager as a tutorial loader would; this one has a single empty step).
		/// </summary>
		[Fact]
		public void EnteringARoomPlaysItsGameTypesIntroTutorial()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				RoomRound.Push(events.gameContext, new[] { "GameTypeList" },
					new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, gameIntroTutorialId = 9 } } });
				var intro = new Tutorial(9);
				intro.AddStep(new TutorialStep(1, 0f, false));
				TutorialManager.Instance.AddTutorial(intro);
				Assert.False(TutorialManager.Instance.IsTutorialComplete(9));

				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);

				Assert.True(TutorialManager.Instance.IsTutorialComplete(9));
			});
		}
	}
}
