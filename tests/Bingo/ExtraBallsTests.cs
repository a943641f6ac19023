/*
 * Plays one room round through the extra-balls offer. The pushed room data lets the level-5 player
 * qualify and prices three extra balls at 20 coins, rising 5 with each later offer. The test buys
 * once and checks the charge, the sent change event and that exactly three more numbers are
 * called. It then sees the offer at 25 and declines it, which leads through the out-of-balls
 * dialog to the post-game state. Progress is read from the room Animator's base-layer state while
 * the engine is stepped.
 */
using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The round of RoomRound (its app, room and server game) for a player who has reached the
	/// extra-balls level: once the rivals take the last bingo the room offers extra balls.
	/// </summary>
	public class ExtraBallsTests
	{
		const int kCoins = RoomRound.kCoins;
		const int kRoom = RoomRound.kRoom;

		/// <summary>Level 5 meets the extra-balls level; three extra balls cost 20 coins, 5 more each later offer.</summary>
		static void OfferExtraBalls(GameContextController store)
		{
			// Push replaces only these three keys. The AppConstants lower extraBallsMinLevel from
			// the world's 99 to 5, the world player's level. The room is pushed whole again, so it
			// carries the extra-balls price and increment but not the world's instant-boost costs.
			RoomRound.Push(store, new[] { "AppConstants", "RoomList", "GameCurrencyList" },
				new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 5, extraBallsCount = 3, extraBallsCountDown = 10, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } },
				new RoomListMessage { values = new[] { new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
					roomReward = new RoomRewardMessage(), buyMoreBallsCurrencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 20), buyMoreBallsFavorCostIncrement = 5,
					cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } } } },
				new GameCurrencyListMessage { values = Enumerable.Range(0, 4).Select(id => new GameCurrencyMessage { displayImage = "currency" + id }).ToArray() });
		}

		/// <summary>
		/// Steps the engine by one 0.1 step per try, for at most frames tries. It checks done once
		/// more at the end, so a condition reached on the last step still passes.
		/// </summary>
		static bool RunUntil(Func<bool> done, int frames = 1200)
		{
			for (int i = 0; i < frames && !done(); i++)
				Engine.Run(1, 0.1f);
			return done();
		}

		[Fact]
		public void BoughtBallsAreCalledThenTheOfferComesBackDearerAndADeclineEndsTheRound()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				// Each stage of the round is a named state on layer 0 of the room's Animator.
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				OfferExtraBalls(events.gameContext);
				RoomRound.StartOneCardGame(appController, room);
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				// Counts how many of the 75 numbers the card reports as called, so the bought
				// balls can be measured as a difference.
				Func<int> called = () => Enumerable.Range(1, 75).Count(card.IsNumberCalled);
				// The game's opening message goes (its prefab's animation hid it), so later views can show.
				Engine.Run(2, 0.1f);
				UnityEngine.Object.FindObjectOfType<BingoGameMessageView>().GetComponent<ReusableView>().Hide();

				// The rivals' last bingo: the offer shows at its price.
				Assert.True(RunUntil(() => roomIn("UpsellBalls")));
				Engine.Run(1, 0.1f);
				EndOfGameUpsellView offer = UnityEngine.Object.FindObjectOfType<EndOfGameUpsellView>();
				Assert.Equal("20", offer.transform.Find("Buy/CurrencyAmount").GetComponent<FontController>().text);
				Assert.Equal("3", offer.transform.Find("ExtraBallsCount").GetComponent<FontController>().text);
				// Taken before the purchase, so the later check counts only the bought balls.
				int calledBeforeBuying = called();

				offer.HandleUpsellButtonPressed();

				// 100 starting coins, minus 10 for the one card and 20 for the balls, leaves 70.
				Assert.Equal(70, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCoins).Amount);
				var buy = Assert.Single(RoomRound.ChangeEvents(events).OfType<BuyExtraBallsChangeEventMessage>());
				// promptCount 1 marks the first offer of the round.
				Assert.Equal(new[] { kRoom, 1 }, new[] { buy.roomId, buy.promptCount });
				Assert.True(RunUntil(() => roomIn("ExtraBalls"), 100));

				// The three balls roll, then the offer comes back at one increment more.
				Assert.True(RunUntil(() => roomIn("UpsellBalls"), 200));
				// Exactly extraBallsCount (3) more numbers were called.
				Assert.Equal(calledBeforeBuying + 3, called());
				Engine.Run(1, 0.1f);
				offer = UnityEngine.Object.FindObjectOfType<EndOfGameUpsellView>();
				// 20 plus the 5-coin increment.
				Assert.Equal("25", offer.transform.Find("Buy/CurrencyAmount").GetComponent<FontController>().text);

				offer.HandleDeclinedUpsellButton();
				Engine.Run(3, 0.1f);
				Assert.True(roomIn("BingoTransition"));
				// The out-of-balls dialog is the message view carrying a ReusableDialog. Single
				// also fails if more than one view does.
				BingoGameMessageView message = UnityEngine.Object.FindObjectsOfType<BingoGameMessageView>().Single(view => view.GetComponent<ReusableDialog>() != null);
				Assert.Equal(AppSharedStrings.OutOfBallsMessageString, message.GetComponentInChildren<FontController>().text);
				message.GetComponent<ReusableDialog>().Hide();
				Assert.True(RunUntil(() => roomIn("PostGame"), 50));
				// Declining charges nothing: the balance stays at 70 and the 25-coin price is
				// never taken.
				Assert.Equal(70, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCoins).Amount);
			});
		}
	}
}
