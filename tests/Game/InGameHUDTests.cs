using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	/// <summary>
	/// The in-game HUD and the card's views in a room the app enters: the App object with its
	/// Animator and the bingo room beneath it, the models the loader registers, and the server
	/// stand-in drawing the game.
	/// </summary>
	public class InGameHUDTests
	{
		/// <summary>
		/// RoomRound's app and room with a cards-per-page setting (1 to 4, set to 1), a 2 s invalid-bingo
		/// delay and no instant buys.
		/// </summary>
		static void InApp(Action<ApplicationController, BingoRoomController> body)
		{
			RoomRound.InApp((events, appController, room) => body(appController, room), null, (constants, user, gameType, lines, room) =>
			{
				constants.invalidBingoDelay = 2;
				constants.cardsShownPerPageSettingsMessage = new CardsShownPerPageSettingsMessage { shouldShowCardsPerPageSetting = true, cardsShownPerPageMin = 1, cardsShownPerPageMax = 4 };
				user.cardsShownPerPage = 1;
				gameType.instantPowerUpPurchaseEnabled = false;
				room.instantBoostStartingCurrencyCostGroup = null;
				room.instantBoostFavorCostIncrement = 0;
			});
		}

		static T Single<T>() where T : Component
		{
			return Assert.Single(UnityEngine.Object.FindObjectsOfType<T>());
		}

		/// <summary>Opens settings from the HUD; whether its card setting can be changed; closes it.</summary>
		static bool CardSettingOpen(GameHUDView hud)
		{
			hud.OnSettingsButtonPressed();
			Engine.Run(2);
			SettingsView settings = Single<SettingsView>();
			bool open = settings.transform.Find("MaxCards/Toggle").GetComponent<Toggle>().interactable;
			settings.OnClosePressed();
			Engine.Run(2);
			return open;
		}

		[Fact]
		public void OnceTheGameRunsTheHUDLocksTheCardSettingAndAsksBeforeLeaving()
		{
			InApp((appController, room) =>
			{
				RoomRound.EnterRoom(appController, room);
				GameHUDView hud = Single<GameHUDView>();
				Assert.True(CardSettingOpen(hud));

				// In the race the game's opening message and the quest-complete blocker hold the
				// view queue; the HUD's dialogs show over them.
				RoomRound.PlayOneCard(room);
				Assert.False(CardSettingOpen(hud));
				hud.OnHomeButtonPressed();
				Engine.Run(2);
				MessageView confirm = Single<MessageView>();
				Assert.True(RoomRound.In(appController, "BingoRoom"));

				confirm.OnFirstButtonPressed();
				Engine.Run(2);
				Assert.True(RoomRound.In(appController, "Lobby"));
			});
		}

		[Fact]
		public void BeforeAGameTheHomeButtonLeavesAtOnce()
		{
			InApp((appController, room) =>
			{
				RoomRound.EnterRoom(appController, room);

				Single<GameHUDView>().OnHomeButtonPressed();
				Engine.Run(2);

				Assert.Empty(UnityEngine.Object.FindObjectsOfType<MessageView>());
				Assert.True(RoomRound.In(appController, "Lobby"));
			});
		}

		[Fact]
		public void ABingoTapWithoutABingoLocksTheCardButtonAndOverlayUntilTheDelayEnds()
		{
			InApp((appController, room) =>
			{
				RoomRound.EnterRoom(appController, room);
				RoomRound.PlayOneCard(room);
				Engine.Run(2, 0.1f);
				BingoButtonView button = Single<BingoButtonView>();
				Func<string, bool> shows = state => button.transform.Find(state).gameObject.activeSelf;
				GameObject lockout = Single<BingoLockoutView>().transform.Find("Content").gameObject;
				Assert.True(shows("Normal"));
				Assert.False(lockout.activeSelf);

				button.HandleButtonClicked();

				Assert.True(room.BingoGame.CardCollection.GetCardForIndex(0).IsLocked);
				Assert.True(shows("Locked"));
				Assert.False(shows("Normal"));
				Assert.True(lockout.activeSelf);
				Engine.Run(30, 0.1f);
				Assert.True(shows("Normal"));
				Assert.False(shows("Locked"));
				Assert.False(lockout.activeSelf);
			});
		}

		[Fact]
		public void TheBallTrainShowsTheLastFiveCalledBallsNewestFirst()
		{
			InApp((appController, room) =>
			{
				RoomRound.EnterRoom(appController, room);
				RoomRound.PlayOneCard(room);
				var called = new List<string>();
				((BingoGame)room.BingoGame).BallCaller.BallsCalled += balls => called.AddRange(Array.ConvertAll(balls, ball => ball.Number.ToString()));

				Engine.Run(80, 0.1f);

				Assert.True(called.Count > 5);
				// Each of the last five balls heads for its slot, the newest for the first.
				Transform train = Single<GameHUDView>().transform.Find("BallTrain");
				var slots = new Dictionary<string, Transform>();
				foreach (BallView ball in train.Find("Balls").GetComponentsInChildren<BallView>())
					slots[ball.transform.Find("Number").GetComponent<FontController>().text] = ball.GetComponent<Belsavel.UI.Tween.TweenToTransform>().TargetTransform;
				called.Reverse();
				for (int slot = 0; slot < 5; slot++)
					Assert.Same(train.Find("Positions/Position (" + slot + ")"), slots[called[slot]]);
			});
		}

		[Fact]
		public void ABingoTapOnAFullLineShowsTheBingoedButtonAndOverlay()
		{
			InApp((appController, room) =>
			{
				RoomRound.EnterRoom(appController, room);
				RoomRound.PlayOneCard(room);
				Engine.Run(2, 0.1f);
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				BingoButtonView button = Single<BingoButtonView>();
				GameObject bingoed = Single<BingoBingoedView>().transform.Find("Content").gameObject;
				Assert.False(bingoed.activeSelf);

				// The player daubs each called number on the card until a line is full.
				for (int i = 0; i < 900 && !card.CanBingo(); i++)
				{
					Engine.Run(1, 0.1f);
					RoomRound.TapCalledNumbers(room);
				}
				button.HandleButtonClicked();

				Assert.True(card.IsBingoed);
				Assert.True(button.transform.Find("Bingoed").gameObject.activeSelf);
				Assert.False(button.transform.Find("Normal").gameObject.activeSelf);
				Assert.True(bingoed.activeSelf);
			});
		}
	}
}
