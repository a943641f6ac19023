using System.Linq;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Entering the seed's flash tournament from the start: the hub's button starts the game, and the
	/// entry fee is paid once, with one EnterFlashTournament request, when the game is asked for.
	/// </summary>
	public class FlashTournamentEntryTests
	{
		[Fact]
		public void TheFlashHubsButtonStartsAGameWhoseEntryIsPaidOnceAndTheServerDrawsIt()
		{
			using (var app = new StartedApp())
			{
				const int coins = 1; // the seed's cash currency, in which the fee is set
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				ApplicationController.Instance.GoToBingoRoom(8);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<TournamentHubView>() != null));
				long before = wallet.GetUserCurrency(coins).Amount;
				app.Press("TournamentHubDialog/Replay");
				// The card picker's card (as its button does).
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<CardSelectItemView>() != null));
				UnityEngine.Object.FindObjectOfType<CardSelectItemView>().OnTapCardItem();

				Assert.True(app.FramesUntil(() => app.Server.Requests.Contains("GenerateAndStartBingoFlashTournamentGame")));
				Assert.Equal(1, app.Server.Requests.Count(request => request == "EnterFlashTournament"));
				// The fee (20) and the card (10).
				Assert.Equal(before - 30, wallet.GetUserCurrency(coins).Amount);
				Assert.Contains(app.Lines, line => line.StartsWith("[server] GenerateAndStartBingoFlashTournamentGame answered: BingoGameData"));
				// Back to the lobby, as the room's Home does: the room stops listening to the tournaments.
				ApplicationController.Instance.GoToLobby();
				app.Frames(10);
			}
		}
	}
}
