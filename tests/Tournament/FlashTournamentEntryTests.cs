using System;
using System.IO;
using System.Linq;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.Host;
using Belsavel.Tests.Start;
using Belsavel.UI;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Entering the seed's flash tournament from the start with fewer coins than its fee: the hub's
	/// button shows the need-more-coins dialog and spends nothing; with the bracket's reward collected,
	/// it pays the fee once, with one EnterFlashTournament request, and the card, and the game starts;
	/// the round played to its results is scored and ranked by the server.
	/// </summary>
	public class FlashTournamentEntryTests
	{
		[Fact]
		public void TheFlashHubsButtonStartsAGameWhoseEntryIsPaidOnceAndTheServerDrawsIt()
		{
			const int coins = 1; // the seed's cash currency, in which the fee is set
			// The project's seed with 15 coins, fewer than the fee (20).
			JObject seed = JObject.Parse(File.ReadAllText(new Settings().SeedPath));
			seed["models"].First(model => (string)model["key"] == "UserGameCurrencyList")["data"]["values"].First(amount => (int)amount["currencyId"] == coins)["amount"] = 15;
			string seedPath = Path.GetTempFileName();
			File.WriteAllText(seedPath, seed.ToString());
			using (var app = new StartedApp("WorldMap", seed: seedPath))
			{
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				app.EnterTournamentRoom(8);
				// The hub, with the bracket's reward to collect over it.
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<FlashTournamentRewardView>() != null));
				app.Press("TournamentHubDialog/Replay");
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentNeedMoreCoinsView>() != null));
				Assert.Equal(15, wallet.GetUserCurrency(coins).Amount);
				Assert.DoesNotContain("EnterFlashTournament", app.Server.Requests);
				app.Press("TournamentNeedMoreCoinsDialog/Close");
				// The bracket's reward (75 coins) collected.
				app.Press("FlashTournamentCollectRewardDialog/Collect");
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
			File.Delete(seedPath);
		}

		/// <summary>
		/// The flash room's tile in the lobby counts down the running bracket: the seed's Bronze, made to
		/// end 20 seconds after the server's start, then Silver, the seed's next bracket, once the
		/// bracket-over dialog is closed in the lobby.
		/// </summary>
		[Fact]
		public void TheFlashRoomsTileInTheLobbyCountsDownTheRunningBracket()
		{
			JObject seed = JObject.Parse(File.ReadAllText(new Settings().SeedPath));
			seed["models"].First(model => (string)model["key"] == "UserFlashTournamentData")["data"]["bracketEndTimes"] = new JArray("now-600", "now+20");
			seed["models"].First(model => (string)model["key"] == "@UserFlashTournamentData")["data"]["bracketEndTimes"] = new JArray("now+20", "now+3600");
			string seedPath = Path.GetTempFileName();
			File.WriteAllText(seedPath, seed.ToString());
			using (var app = new StartedApp("WorldMap", seed: seedPath))
			{
				app.Press("WordsOfTheWeekDialog/Close");
				app.Press("WorldMapView/Tournament");
				Assert.True(app.FramesUntil(() => ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Lobby")));
				app.Press("MessageTwoActionsDialog/SecondButton");
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/RightButton");
				Func<FlashTournamentLobbyView> tile = UnityEngine.Object.FindObjectOfType<FlashTournamentLobbyView>;
				Func<string, bool> tileShows = path => tile() != null && tile().transform.Find(path).gameObject.activeSelf;
				Assert.True(app.FramesUntil(() => tileShows("Timer")));
				Assert.False(tileShows("Loading"));

				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<FlashTournamentBracketExpiredView>() != null, 3000));
				app.Press("FlashTournamentBracketOverDialog/Close");
				Assert.True(tileShows("Timer"));
				Assert.False(tileShows("Loading"));
				Assert.StartsWith("00:59:", tile().transform.Find("Timer").GetComponent<FontController>().text);
			}
			File.Delete(seedPath);
		}
	}
}
