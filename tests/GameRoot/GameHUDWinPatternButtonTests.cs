using System.Linq;
using Belsavel.Game;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class GameHUDWinPatternButtonTests
	{
		/// <summary>
		/// From the start, in a round of the first room (its game type shows its win patterns): once
		/// the cycle shown at the start is closed, the right panel's win-pattern button swaps the
		/// simulated players for the cycle again, and its close swaps them back.
		/// </summary>
		[Fact]
		public void FromTheStartTheWinPatternButtonShowsTheCycleInsteadOfTheRivalsUntilItIsClosed()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyRoomView/PlayButton");
				app.PressCardCosting("10");
				Assert.True(app.FramesUntil(() => Object.FindObjectsOfType<WinPatternCycleView>().Any()));
				app.Press("BingoWinPatternsSmallView/CloseButton");
				Assert.True(app.FramesUntil(() => Object.FindObjectsOfType<SimulatedPlayersView>().Any()));
				GameObject players = Assert.Single(Object.FindObjectsOfType<SimulatedPlayersView>()).gameObject;

				app.Press("BingoInfoAndBingoLeftCanvas/WinPatternButton", 3);
				WinPatternCycleView cycle = Assert.Single(Object.FindObjectsOfType<WinPatternCycleView>());
				Assert.False(players.activeInHierarchy);

				app.Press("BingoWinPatternsSmallView/CloseButton", 3);
				Assert.False(cycle.gameObject.activeInHierarchy);
				Assert.True(players.activeInHierarchy);
			}
		}
	}
}
