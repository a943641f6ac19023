using System;
using System.Linq;
using System.Reflection;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.PowerUps;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>One whole round as the app plays it, in RoomRound's app and room.</summary>
	public class BingoRoundTests
	{
		[Fact]
		public void ARoundFromEnteringTheRoomToTheResults()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);

				RoomRound.StartOneCardGame(appController, room);
				Assert.Equal(90, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);

				// The player taps each called number on the card, then calls bingo once a line is full.
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				int taps = 0;
				for (int i = 0; i < 900 && !card.CanBingo(); i++)
				{
					Engine.Run(1, 0.1f);
					taps += RoomRound.TapCalledNumbers(room);
				}
				card.Bingo();
				Engine.Run(30, 0.1f);

				Assert.True(roomIn("PostGame"));
				var result = Assert.Single(RoomRound.ChangeEvents(events).OfType<CompleteBingoGameChangeEventMessage>());
				Assert.Equal(RoomRound.kRoom, result.roomId);
				Assert.Equal(new[] { 1, 1, 1 }, new[] { result.cardsPlayed, result.cardsBingoed, result.numberBingos });
				Assert.Equal(taps, result.userDaubs);
			});
		}

		/// <summary>The player holds two crystal balls (item 40).</summary>
		static void HoldTwoCrystalBalls(GameContextController store)
		{
			var steps = new PowerUpBehaviourPerLevelDictionaryMessage();
			steps.data[1] = new PowerUpBehaviourMessage { behaviour = "CrystalBall", amount = 3 };
			RoomRound.Push(store, new[] { "PowerUps", "AppUserItemList" },
				new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 4, itemId = 40, powerUpBehavioursPerLevel = steps } } },
				new AppUserItemListMessage { values = new[] { new AppUserItemAmountMessage { metaItemId = 40, count = 2 } } });
		}

		[Fact]
		public void AnInstantBuyPaysFiresThePowerUpAndRaisesTheNextPrice()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				HoldTwoCrystalBalls(events.gameContext);
				RoomRound.StartOneCardGame(appController, room);
				var instant = (InstantPowerUpPurchaseViewController)typeof(PowerUpController).GetField("_instantPowerUpPurchaseViewController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.PowerUpController);

				instant.HandleInstantPowerUpButtonPressed();

				var buy = Assert.Single(RoomRound.ChangeEvents(events).OfType<BuyInstantPowerUpChangeEventMessage>());
				Assert.Equal(new[] { 4, 0, RoomRound.kRoom }, new[] { buy.powerUpId, buy.instantPowerUpUsedCount, buy.roomId });
				Assert.Equal(85, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);
				Assert.Equal(1, Singleton<AppUserItemManager>.Instance.GetItemCount(40));
				Assert.True(room.PowerUpController.IsPowerUpOnCooldown);
				Assert.Equal(8, room.PowerUpController.InstantPowerUpCost.CurrencyAmounts[0].Amount);
			});
		}

		[Fact]
		public void DaubsChargeTheMeterAndThePowerUpFiresOnce()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				HoldTwoCrystalBalls(events.gameContext);
				RoomRound.StartOneCardGame(appController, room);
				PowerUpController powerUps = room.PowerUpController;
				for (int i = 0; i < 900 && powerUps.PowerUpChargeLevel == 0; i++)
				{
					Engine.Run(1, 0.1f);
					RoomRound.TapCalledNumbers(room);
				}

				powerUps.HandlePowerUpButtonPressed();
				powerUps.HandlePowerUpButtonPressed();

				Assert.Equal(1, Singleton<AppUserItemManager>.Instance.GetItemCount(40));
				Assert.True(powerUps.IsPowerUpOnCooldown);
				Assert.Equal(0, powerUps.PowerUpChargeLevel);
			});
		}

		[Fact]
		public void EnteringARoomRecordsTheFirstVisitOnly()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				room.Reset();
				room.SetCurrentRoomId(RoomRound.kRoom);

				Assert.True(VisitedRooms.Instance.HasRoomBeenVisited(RoomRound.kRoom));
				Assert.Equal(RoomRound.kRoom, Assert.Single(RoomRound.ChangeEvents(events).OfType<VisitRoomChangeEventMessage>()).roomId);
			});
		}

		[Fact]
		public void WhenTheRivalsTakeTheLastBingoTheRoundEndsWithTheNoMoreBingosTransition()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);

				// The server's game has three rival bingos, the last at 70 s; the player never daubs.
				RoomRound.StartOneCardGame(appController, room);
				Engine.Run(600, 0.1f);
				Assert.True(roomIn("RaceForBingo"));
				for (int i = 0; i < 300 && !roomIn("BingoTransition"); i++)
					Engine.Run(1, 0.1f);
				Assert.True(roomIn("BingoTransition"));

				// The "no more bingos" message shows; it hides at the end of its animation and the
				// round goes on to the results.
				Engine.Run(2, 0.1f);
				BingoGameMessageView message = UnityEngine.Object.FindObjectOfType<BingoGameMessageView>();
				Assert.Equal(AppSharedStrings.NoMoreBingoMessageString, message.GetComponentInChildren<FontController>().text);
				Engine.Run(40, 0.1f);
				Assert.True(roomIn("PostGame"));
			});
		}
	}
}
