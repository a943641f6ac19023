using System.Linq;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Entering the seed's flash tournament from the start: the hub's button starts the game, and the
	/// entry fee is paid once, with one EnterFlashTournament request, when the game is asked for; the
	/// round played to its results is scored and ranked by the server.
	/// </summary>
	public class FlashTournamentEntryTests
	{
		[Fact]
		public void TheFlashHubsButtonStartsAGameWhoseEntryIsPaidOnceAndTheServerDrawsIt()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				const int coins = 1; // the seed's cash currency, in which the fee is set
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				app.EnterTournamentRoom(8);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentHubView>() != null));
				long before = wallet.GetUserCurrency(coins).Amount;
				app.Press("TournamentHubDialog/Replay");
				app.PressCardCosting("10");

				Assert.True(app.FramesUntil(() => app.Server.Requests.Contains("GenerateAndStartBingoFlashTournamentGame")));
				Assert.Equal(1, app.Server.Requests.Count(request => request == "EnterFlashTournament"));
				// The fee (20) and the card (10).
				Assert.Equal(before - 30, wallet.GetUserCurrency(coins).Amount);
				Assert.Contains(app.Lines, line => line.StartsWith("[server] GenerateAndStartBingoFlashTournamentGame answered: BingoGameData"));

				// The round played to its bingo: the called numbers tapped, the bingo button.
				app.PlayRoundToItsBingo();
				// The results: the server applies the round and answers with the player's row, ranked in the team.
				Assert.True(app.FramesUntil(() => app.Lines.Any(line => line.StartsWith("[host] game context received: UserFlashTournamentLeaderboardData")), 400), string.Join("\n", app.Lines));
				IUserFlashTournamentLeaderboardData own = FlashTournamentLeaderboardManagerLocator.GetManager().GetUserLeaderboardData(3);
				Assert.True(own.Score > 0);
				// Ranked in the team among the seed's Blue One (700).
				Assert.Equal(own.Score > 700 ? 1 : 2, own.Rank);
				// The results show the round's score.
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<PostGameRewardView>() != null, 400));
				Assert.Equal(own.Score.ToString(), UnityEngine.Object.FindObjectOfType<PostGameRewardView>().transform.Find("Tournament/RoundScore").GetComponent<FontController>().text);
				// Back to the lobby, as the room's Home does: the room stops listening to the tournaments.
				ApplicationController.Instance.GoToLobby();
				app.Frames(10);
			}
		}
	}
}
