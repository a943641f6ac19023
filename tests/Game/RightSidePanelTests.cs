/*
 * Plays a one-card bingo round through RoomRound and checks the HUD's right side. The simulated
 * players panel shows bingos left, people and cards in play, and pops up on each rival bingo. The
 * toggle swaps in a table whose 75 cells mark exactly the balls called so far and keep up as more
 * are called. Closing the table returns to the players panel. Frames are stepped with 0.1 as
 * Engine.Run's second argument.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	/// <summary>
	/// The in-game HUD's right side: the simulated players panel the race opens on, and the
	/// called-numbers table the HUD toggles to.
	/// </summary>
	public class RightSidePanelTests
	{
		static T Single<T>() where T : Component
		{
			// Fails unless exactly one live component of type T exists.
			return Assert.Single(Object.FindObjectsOfType<T>());
		}

		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		/// <summary>The table's cells by number: whether each shows its called marker.</summary>
		static Dictionary<int, bool> Cells(BallCalledTableView table)
		{
			// ToDictionary throws on a repeated key, so a number shown by two cells fails the
			// test.
			return table.GetComponentsInChildren<BallCalledCellView>().ToDictionary(
				cell => int.Parse(Text(cell, "Number")),
				cell => cell.transform.Find("Called").gameObject.activeSelf);
		}

		[Fact]
		public void TheSimulatedPlayersPanelCountsDownTheBingosAndPopsUpEachRivalBingo()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// The server's game: 10 players, 20 rival cards besides the player's one, rival bingos at 40, 55 and 70 s.
				RoomRound.StartOneCardGame(appController, room);
				Engine.Run(2, 0.1f);
				SimulatedPlayersView players = Single<SimulatedPlayersView>();
				GameObject popUp = players.transform.Find("GotBingoPopUp").gameObject;
				// Three bingos left for the three rival bingos; 21 cards is the 20 rival cards
				// plus the player's one.
				Assert.Equal(new[] { "3", "10", "21" }, new[] { Text(players, "BingoLeft/Count"), Text(players, "BingoLeft/PeopleInRoom"), Text(players, "BingoLeft/CardsInPlay") });
				Assert.False(popUp.activeSelf);

				// Steps until the count changes, capped at 600 steps; at 0.1 each that reaches 60,
				// past the first rival bingo at 40.
				for (int i = 0; i < 600 && Text(players, "BingoLeft/Count") == "3"; i++)
					Engine.Run(1, 0.1f);

				Assert.Equal("2", Text(players, "BingoLeft/Count"));
				Assert.True(popUp.activeSelf);
				// One bingo taken, so the pop-up names the 1st ordinal.
				Assert.Equal(string.Format(AppSharedStrings.PlayerGotBingoTextFormatGeneral, StringUtils.GetOrdinalNumber(1)), Text(popUp.transform, "Text"));
			});
		}

		[Fact]
		public void TheTableMarksTheCalledNumbersLiveAndClosingReturnsToTheSimulatedPlayers()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				RoomRound.StartOneCardGame(appController, room);
				// Runs long enough for some balls to be called before the table opens.
				Engine.Run(20, 0.1f);
				// Reads called numbers through the game's ball caller cast to the view delegate
				// interface.
				var caller = (IBallCallerViewDelegate)((BingoGame)room.BingoGame).BallCaller;
				GameObject players = Single<SimulatedPlayersView>().gameObject;
				Assert.True(players.activeInHierarchy);

				Single<GameHUDView>().OnBallCalledTableToggleButtonClicked();
				Engine.Run(5);
				BallCalledTableView table = Single<BallCalledTableView>();
				Dictionary<int, bool> cells = Cells(table);
				// Cells cover 1 to 75, each exactly once.
				Assert.Equal(Enumerable.Range(1, 75), cells.Keys.OrderBy(n => n));
				List<int> called = caller.GetAllCalledBallNumbers().ToList();
				Assert.NotEmpty(called);
				// Only the called numbers show their marker.
				Assert.Equal(called.OrderBy(n => n), cells.Where(cell => cell.Value).Select(cell => cell.Key).OrderBy(n => n));
				// The table replaces the players panel while open.
				Assert.False(players.activeInHierarchy);

				// Balls called while it is open are marked as they come.
				Engine.Run(30, 0.1f);
				// More balls were called during the 30 steps, and they are marked as well.
				Assert.True(caller.GetAllCalledBallNumbers().Count > called.Count);
				Assert.Equal(caller.GetAllCalledBallNumbers().OrderBy(n => n), Cells(table).Where(cell => cell.Value).Select(cell => cell.Key).OrderBy(n => n));

				table.OnCloseButtonClicked();
				Engine.Run(5);
				Assert.False(table.gameObject.activeInHierarchy);
				Assert.True(players.activeInHierarchy);
			});
		}
	}
}
