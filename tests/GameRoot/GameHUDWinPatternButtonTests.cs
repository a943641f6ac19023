using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class GameHUDWinPatternButtonTests
	{
		/// <summary>
		/// In a game type that shows its win patterns, the HUD's win-pattern button swaps the
		/// simulated players for the win-pattern cycle, and its close swaps them back.
		/// </summary>
		[Fact]
		public void TheWinPatternButtonShowsTheCycleInsteadOfTheRivalsUntilItIsClosed()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// The round's room and game type, showing their win patterns in two groups.
				RoomRound.Push(events.gameContext, new[] { "GameTypeList", "RoomList" },
					new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, showWinPattern = true } } },
					new RoomListMessage { values = new[] { new RoomMessage { roomId = RoomRound.kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
						groupedWinPatterns = new[] { new GroupedWinPatternsMessage { patternIds = new[] { 1, 2 } }, new GroupedWinPatternsMessage { patternIds = new[] { 3, 4, 5 } } },
						cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, 10) } } } } });
				RoomRound.StartOneCardGame(appController, room);
				Engine.Run(2, 0.1f);
				GameObject players = Assert.Single(Object.FindObjectsOfType<SimulatedPlayersView>()).gameObject;
				Assert.True(players.activeInHierarchy);

				Assert.Single(Object.FindObjectsOfType<GameHUDView>()).OnWinPatternButtonPressed();
				Engine.Run(3);

				WinPatternCycleView cycle = Assert.Single(Object.FindObjectsOfType<WinPatternCycleView>());
				Assert.True(cycle.gameObject.activeInHierarchy);
				Assert.False(players.activeInHierarchy);

				cycle.HandleCloseClicked();
				Engine.Run(3);
				Assert.False(cycle.gameObject.activeInHierarchy);
				Assert.True(players.activeInHierarchy);
			});
		}
	}
}
