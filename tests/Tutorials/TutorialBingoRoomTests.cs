using System.Linq;
using System.Reflection;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.API;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tutorials.Actions;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	/// <summary>
	/// The tutorial's guided round in its own room (room 1), driven by the tutorial actions that
	/// enter it, call its balls and end it.
	/// </summary>
	public class TutorialBingoRoomTests
	{
		const int kCoins = 3;

		[Fact]
		public void TheTutorialRoomTakesOneCardCallsBallsOnlyOnTheTutorialsWordAndReportsAnEmptyGame()
		{
			var payouts = new IntToIntDictionaryMessage();
			payouts.data[1] = 1;
			var line = new WinPatternMessage { winPatternId = 1, tileIndices = new[] { 0, 1, 2, 3, 4 } };
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), cardsShownPerPage = 1 },
				new RoomMessage { roomId = 1, worldId = 1, minLevel = 1, gameTypeId = 1, winPatternIds = new[] { 1 }, roomReward = new RoomRewardMessage { energyBetPayoutMultipliers = payouts, cashPerGame = 25 },
					cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } });
			ICurrencyManager wallet = null;
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "GameTypeList", "WinPatternList" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, showWinPattern = true } } }),
					new SelfDescribingProtobufMessage(new WinPatternListMessage { bingoStandardWinPatterns = new[] { line } })
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				// The card prefabs, as the post-login scene assigns them.
				MainScene.AssignCardPrefabs();
				app.Start();
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
				wallet = CurrencyManagerFactory.GetCurrencyManager();

				// The pregame covers the screen, leaves the lobby and opens room 1 on a tutorial wallet.
				var pregame = new TutorialActionEnterPregame();
				pregame.OnActionStarted();
				Engine.Run(30);
				Assert.IsType<TutorialCurrencyManager>(CurrencyManagerFactory.GetCurrencyManager());
				var room = Assert.IsType<TutorialBingoRoomController>(ApplicationController.Instance.BingoRoomController);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				cardSelect.HandleCardTapped(2);
				Assert.False(pregame.IsExitConditionMet());
				cardSelect.HandleCardTapped(1);
				Assert.True(pregame.IsExitConditionMet());

				// The game: no ball rolls by itself; each call-ball step calls one.
				room.HandleGameDataReceived(new GameData(BingoGameGenerator.Generate(new GenerateAndStartBingoGameMessage { roomId = 1, cardCount = 1 })));
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				Engine.Run(100, 0.1f);
				Assert.Equal(0, Enumerable.Range(1, 75).Count(card.IsNumberCalled));
				new TutorialActionCallBall().OnActionStarted();
				Assert.Equal(1, Enumerable.Range(1, 75).Count(card.IsNumberCalled));

				// The post-game ends the game and reports it with no cards, daubs or bingos, paying only the round's cash.
				BingoGameResult result = room.BingoGame.Result;
				new TutorialActionEnterPostGame().OnActionStarted();
				var sent = Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<CompleteBingoGameChangeEventMessage>());
				Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { sent.roomId, sent.cardsPlayed, sent.numberBingos, sent.userDaubs });
				GameCurrencyAmountMessage paid = Assert.Single(sent.rewardedCurrencyAmountGroup.currencyAmounts);
				Assert.Equal(new long[] { SharedConstants.Instance.CashCurrencyId, 25 }, new[] { paid.currencyId, paid.amount });
				Assert.False(room.BingoGame.IsActive);
				// Its one chest opens without keys and gives one of the room's collectibles.
				var chests = Assert.IsType<TutorialMysteryChestManager>(result.mysteryChestManager);
				Assert.Single(chests.OpenChestPackage(chests.GetKeysMysteryChestPackage()).CollectibleRewards);
				Assert.Equal(0, chests.UnopenedChests);
				pregame.OnActionEnded();
				Assert.Same(wallet, CurrencyManagerFactory.GetCurrencyManager());
			}
			finally
			{
				if (wallet != null)
					CurrencyManagerFactory.SetCurrencyManager(wallet);
				app.Stop();
			}
		}
	}
}
