using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.Game.PowerUp.ChangeEvents;
using Belsavel.Game.PowerUps;
using Belsavel.Host;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>Whole rounds as a user plays them from the start (the project's seed), and rules of a round in RoomRound's app and room.</summary>
	public class BingoRoundTests
	{
		/// <summary>The live buttons whose path ends with the path, in scene order.</summary>
		static Button[] Buttons(string path)
		{
			return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.IsActive() && UserInput.PathOf(b.transform).EndsWith(path)).ToArray();
		}

		/// <summary>Runs frames until the condition holds; fails with the screen when it does not.</summary>
		static void Until(StartedApp app, Func<bool> condition, int maxFrames = 300)
		{
			if (!app.FramesUntil(condition, maxFrames))
				Assert.Fail(Screen());
		}

		/// <summary>The change events of a type the app has sent or still holds, in order.</summary>
		static T[] Events<T>(List<object> sent)
		{
			return sent.Concat(ChangeEventController.Instance.ChangeEvents.ToArray()).OfType<T>().ToArray();
		}

		static string Screen()
		{
			return string.Join("\n", new UserInput(_ => { }).Screen().Where(l => !l.Contains("Tile (")));
		}

		/// <summary>Taps the power-up meter's button of the charge level reached, if any: true when a power-up was used.</summary>
		static bool UseChargedPowerUp(StartedApp app, BingoRoomController room)
		{
			return room.PowerUpController.PowerUpChargeLevel > 0 && app.TryPress("BingoBoostMeterView/PowerUpButton" + room.PowerUpController.PowerUpChargeLevel, 0);
		}

		/// <summary>The kinds of the special tiles on a card of the round, in order.</summary>
		static int[] SpecialTileIds(BingoRoomController room, int cardIndex)
		{
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(cardIndex);
			return Enumerable.Range(0, 25).SelectMany(i => card.GetTileDataAtIndex(i).SpecialTiles).Select(t => t.SpecialTileId).OrderBy(id => id).ToArray();
		}

		/// <summary>The numbers of a card of the round, tile by tile.</summary>
		static string Numbers(BingoRoomController room, int cardIndex)
		{
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(cardIndex);
			return string.Join(",", Enumerable.Range(0, 25).Select(i => card.GetTileDataAtIndex(i).Number));
		}

		static int AutoDaubCount(string label)
		{
			return int.Parse(UnityEngine.Object.FindObjectOfType<AutoDaubView>().transform.Find(label).GetComponent<FontController>().text.Split(' ')[0]);
		}

		[Fact]
		public void ARoundFromTheLobbyToTheResultsAndBack()
		{
			using (var app = new StartedApp())
			{
				BingoRoomController room = (BingoRoomController)ApplicationController.Instance.BingoRoomController;
				Func<string, bool> roomIn = state => room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				var sent = new List<object>();
				StormAPI.OnAPIRequestSuccess += (request, response) =>
				{
					if (request.RequestMessage != null && request.RequestMessage.changeEvents != null)
						sent.AddRange(request.RequestMessage.changeEvents.Select(e => e.GetContainedMessage()));
				};

				// The power-up the meter holds is drawn by chance: the same draws each run.
				UnityEngine.Random.InitState(1);

				// One card, with the special tiles the server drew of the seed's kinds: a bomb, a free daub and
				// an instant bingo. The player buys an instant power-up, taps the called numbers, uses the power-ups as
				// they charge and calls bingo, unless a tapped instant bingo bingoes the card first.
				app.Press("LobbyRoomView/PlayButton");
				app.PressCardCosting("10");
				Until(app, () => roomIn("RaceForBingo"), 400);
				Assert.Equal(new[] { 5, 8, 10 }, SpecialTileIds(room, 0));
				var cardsDealt = new List<string> { Numbers(room, 0) };
				app.Press("InstantBoostCanvas/BuyButton");
				Assert.Single(Events<BuyInstantPowerUpChangeEventMessage>(sent));
				int taps = 0;
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				for (int i = 0; i < 900 && roomIn("RaceForBingo"); i++)
				{
					Engine.Run(1, 0.1f);
					taps += app.TapCalledNumbers(room);
					UseChargedPowerUp(app, room);
					if (roomIn("RaceForBingo") && card.CanBingo())
						app.Press("BingoButtonSingleView", 0);
				}
				Engine.Run(30, 0.1f);
				Assert.True(roomIn("PostGame"));
				// The result may be on its way to the server: sent once the answer comes.
				Until(app, () => Events<CompleteBingoGameChangeEventMessage>(sent).Any());
				var result = Events<CompleteBingoGameChangeEventMessage>(sent).Last();
				Assert.Equal(new[] { 1, 1, 1 }, new[] { result.cardsPlayed, result.cardsBingoed, result.numberBingos });
				// The power-up's daubs count with the player's taps.
				Assert.InRange(result.userDaubs, taps, 25);
				Until(app, () => Buttons("PostBingoRewardDialog/Continue").Any());
				app.CloseResults();

				// Four cards, the last auto-daubed, the third with an instant bingo the server drew; the
				// player daubs, uses the power-ups as they charge, calls BINGO on each card the player
				// daubs once it can bingo, not the last card, and buys extra balls once (declining a second
				// offer); out of power-ups, the meter offers the seed's in-game pack, bought with coins.
				// First the auto-daub picker's Back returns to the cards with the one power-up meter.
				app.PressCardCosting("40");
				Until(app, () => Buttons("AutoDaubDialog/Select").Any());
				app.Press("AutoDaubDialog/Back");
				Assert.Single(UnityEngine.Object.FindObjectsOfType<PowerUpMeterView>());
				app.PressCardCosting("40");
				Until(app, () => Buttons("AutoDaubDialog/Select").Any());
				Assert.Equal(3, AutoDaubCount("Count"));
				app.Press("AutoDaubDialog/Stepper/Minus");
				app.Press("AutoDaubDialog/Stepper/Minus");
				Assert.Equal(1, AutoDaubCount("Count"));
				app.Press("AutoDaubDialog/Select");
				Until(app, () => roomIn("RaceForBingo"), 400);
				// The server deals new cards, no two alike.
				cardsDealt.AddRange(Enumerable.Range(0, 4).Select(i => Numbers(room, i)));
				Assert.Equal(5, cardsDealt.Distinct().Count());
				int powerUps = 0;
				bool bought = false, extraBalls = false;
				var called = new List<IBingoCardController>();
				int bingoed = 0;
				for (int i = 0; i < 1500 && !Buttons("PostBingoRewardDialog/Continue").Any(); i++)
				{
					Engine.Run(1, 0.1f);
					app.TapCalledNumbers(room);
					if (room.BingoGame != null)
						bingoed = Math.Max(bingoed, Enumerable.Range(0, 4).Select(room.BingoGame.CardCollection.GetCardForIndex).Count(c => c != null && c.IsBingoed));
					IBingoCardController ready = Enumerable.Range(0, 3).Select(room.BingoGame.CardCollection.GetCardForIndex).FirstOrDefault(c => c != null && !c.IsAutoDaubOn && c.CanBingo() && !called.Contains(c));
					if (ready != null)
					{
						called.Add(ready);
						app.PressBingoOf(ready);
					}
					if (UseChargedPowerUp(app, room))
						powerUps++;
					if (!bought && Buttons("BingoBoostMeterView/Buy/BuyButton").Any())
					{
						Assert.Equal("3", UnityEngine.Object.FindObjectOfType<PowerUpMeterView>().transform.Find("Buy/BuyButton/Amount").GetComponent<FontController>().text);
						long coins = wallet.GetUserCurrency(SharedConstants.Instance.CashCurrencyId).Amount;
						app.Press("BingoBoostMeterView/Buy/BuyButton", 0);
						Assert.Equal(coins - 30, wallet.GetUserCurrency(SharedConstants.Instance.CashCurrencyId).Amount);
						Assert.Equal(3, room.PowerUpController.AvailablePowerUpAmount);
						bought = true;
					}
					if (!extraBalls && Buttons("EndOfGameUpsellDialog/Buy").Any())
					{
						app.Press("EndOfGameUpsellDialog/Buy", 0);
						extraBalls = true;
					}
					else if (extraBalls)
						app.TryPress("EndOfGameUpsellDialog/NoThanks", 0);
				}
				Until(app, () => Buttons("PostBingoRewardDialog/Continue").Any());
				Assert.True(powerUps > 1, "power-ups " + powerUps);
				Assert.Single(Events<BuyExtraBallsChangeEventMessage>(sent));
				Assert.Single(Events<BuyPowerUpPackageChangeEventMessage>(sent));
				Until(app, () => Events<CompleteBingoGameChangeEventMessage>(sent).Length == 2);
				result = Events<CompleteBingoGameChangeEventMessage>(sent).Last();
				// The result counts the cards that bingoed: those the player called and the auto-daubed card,
				// which bingoes by itself.
				Assert.NotEmpty(called);
				Assert.Equal(new[] { 4, bingoed }, new[] { result.cardsPlayed, result.cardsBingoed });
				Assert.InRange(bingoed, called.Count + 1, 4);

				// Continue with the power-ups' chests still closed leaves them as Skip does: the results end, nothing opened.
				app.Press("PostBingoRewardDialog/Continue");
				app.Press("PostBingoRewardDialog/Continue", 30);
				Assert.False(Buttons("PostBingoRewardDialog/Continue").Any());
				Assert.Empty(Events<OpenChestsChangeEventMessage>(sent));
				app.CloseResults();

				// The start's dialogs closed, the goals the rounds reached show: the first card's
				// dialog, then a banner each, oldest first, which closes.
				app.CloseStartDialogs();
				Until(app, () => Buttons("AchievementsCompletedDialog/CloseButton").Any());
				app.Press("AchievementsCompletedDialog/CloseButton", 10);
				Func<string, string> banner = path => UnityEngine.Object.FindObjectOfType<QuestCompleteSliderView>().transform.Find(path).GetComponent<Text>().text;
				Assert.Equal(new[] { "Get 3 bingos", "100 coins" }, new[] { banner("Name"), banner("Reward") });
				app.Press("AchievementsBannerSlider/CloseButton", 10);
				// The daubs of the rounds (about 50, as the balls fall) reach the daub goal or not.
				if (Events<CompleteBingoGameChangeEventMessage>(sent).Sum(r => r.userDaubs) >= 50)
				{
					Assert.Equal(new[] { "Daub 50 times", "1 gem" }, new[] { banner("Name"), banner("Reward") });
					app.Press("AchievementsBannerSlider/CloseButton", 10);
				}
				Assert.Null(UnityEngine.Object.FindObjectOfType<QuestCompleteSliderView>());

				// Home from the card select goes back to the lobby, the room's HUD with it.
				app.Press("GameHUDRootView/HomeButton");
				Until(app, () => Buttons("LobbyRoomView/PlayButton").Any() && !Buttons("GameHUDRootView/HomeButton").Any());
			}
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
