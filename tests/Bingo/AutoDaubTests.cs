using System;
using System.Linq;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The auto-daub choice of the room (RoomRound's app and server game) for a player who has
	/// reached the auto-daub level: after picking several cards, how many the game daubs alone.
	/// </summary>
	public class AutoDaubTests
	{
		const int kCoins = RoomRound.kCoins;
		const int kRoom = RoomRound.kRoom;
		/// <summary>Auto-daub is paid in favor, the currency the shared constants name.</summary>
		const int kFavor = 2;

		/// <summary>Level 5 meets the auto-daub level; three cards cost 30 coins, auto-daub 4 favor a card; the player holds 10 favor.</summary>
		static void OfferAutoDaub(GameContextController store)
		{
			RoomRound.Push(store, new[] { "AppConstants", "RoomList", "GameCurrencyList", "UserGameCurrencyList" },
				new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kFavor }, minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 5, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } },
				new RoomListMessage { values = new[] { new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
					roomReward = new RoomRewardMessage(), autoDaubCardFavorCost = 4,
					cardCostMessages = new[]
					{
						new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) },
						new CardCostMessage { cardCount = 3, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 30) }
					} } } },
				new GameCurrencyListMessage { values = Enumerable.Range(0, 4).Select(id => new GameCurrencyMessage { displayImage = "currency" + id }).ToArray() },
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100), new GameCurrencyAmountMessage(kFavor, 10) } });
		}

		[Fact]
		public void ThePickerWaitsForTheChoiceKeepsItInRangeAndTheGameDaubsThatManyLastCardsShowingTheirOverlay()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				OfferAutoDaub(events.gameContext);
				appController.GoToBingoRoom(kRoom);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(room.BingoGameHUD);

				// Three cards: the picker opens at two of three, at 4 favor a card, and stays until the player chooses.
				cardSelect.HandleCardTapped(3);
				Engine.Run(10);
				Assert.True(roomIn("AutoDaub"));
				AutoDaubView picker = UnityEngine.Object.FindObjectOfType<AutoDaubView>();
				Func<string, string> label = path => picker.transform.Find(path).GetComponent<FontController>().text;
				Assert.Equal(new[] { "2 / 3", "8" }, new[] { label("Count"), label("Select/Cost") });
				picker.OnValueChanged(5f);
				Assert.Equal(new[] { "2 / 3", "8" }, new[] { label("Count"), label("Select/Cost") });
				picker.OnValueChanged(0f);
				Assert.Equal(new[] { "1 / 3", "4" }, new[] { label("Count"), label("Select/Cost") });

				picker.OnSelectAutoDaub();
				for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}
				Assert.True(roomIn("RaceForBingo"));

				// The cards and the one auto-daubed card are paid; only the last card daubs alone.
				Assert.Equal(70, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCoins).Amount);
				Assert.Equal(6, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kFavor).Amount);
				ICardCollectionData cards = room.BingoGame.CardCollection;
				Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, 3).Select(i => cards.GetCardForIndex(i).IsAutoDaubOn).ToArray());
				// As the game starts, the auto-daub overlay shows only on the card that daubs alone.
				BingoAutoDaubView[] overlays = UnityEngine.Object.FindObjectsOfType<BingoAutoDaubView>();
				Assert.Equal(3, overlays.Length);
				Assert.Single(overlays, overlay => overlay.transform.Find("Content").gameObject.activeSelf);
			});
		}

		/// <summary>
		/// The picker a user opens from the start (the project's seed) by picking four cards shows as
		/// its maximum the most cards that can daub alone, one below the cards picked.
		/// </summary>
		[Fact]
		public void ThePickerShowsAsItsMaximumOneCardBelowTheCardsPicked()
		{
			using (var app = new StartedApp())
			{
				app.Press("LobbyRoomView/PlayButton");
				app.PressCardCosting("40");
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<AutoDaubView>() != null));
				Assert.Equal("3", UnityEngine.Object.FindObjectOfType<AutoDaubView>().transform.Find("MaxCount").GetComponent<FontController>().text);
			}
		}
	}
}
