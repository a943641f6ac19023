/*
 * Drives the slots game: the mystery-box tray, a free spin that stops on the winning row, pays and
 * flies the reward, and a paid spin with no reward that ends in the lose animation. SlotsLobby
 * loads slots and scratcher data, symbols, the payout-to-symbol map, a string and cash in one
 * server update before starting the app. Tests on that lobby stop the app in finally; the others
 * use a fully started app.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.MysteryBox;
using Belsavel.Game.Slots;
using Belsavel.Tests.Game;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Slots
{
	public class SlotsTests
	{
		const int kCash = 1;

		/// <summary>
		/// Derives the letter and image name from the id and pays the given cash.
		/// </summary>
		static WinningSymbolMessage Symbol(int id, long cash)
		{
			return new WinningSymbolMessage { symbolId = id, letter = "S" + id, symbolImage = "symbol_" + id, rewardGroupMessage = new GameCurrencyAmountGroupMessage(kCash, cash) };
		}

		/// <summary>
		/// The lobby of a player at the given level with the slots (a free first spin paying 100 with
		/// a row of symbol 2, then 5 cash a spin that pays nothing), the scratcher (from level 2) and
		/// the mystery-box strings.
		/// </summary>
		internal static LobbyApp SlotsLobby(int level, int slotsMinLevel = 1, long cash = 0)
		{
			var constants = new AppConstantsMessage();
			constants.dailyBonusInterval = 1000;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now });
			var slots = new MysteryBoxDataMessage
			{
				mysteryBoxId = 5,
				minLevel = slotsMinLevel,
				numFreeTrials = 1,
				costGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 5),
				freePayouts = new[] { new MysteryBoxPayoutMessage { payoutId = 40, weight = 1, rewardedCurrencyAmountGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 100) } },
				paidPayouts = new[] { new MysteryBoxPayoutMessage { payoutId = 41, weight = 1 } },
			};
			var strings = new AppStringsMessage();
			strings.data = new Dictionary<string, string> { { "MYSTERY_BOX_HUD:LOCKED_LABEL", "Unlocks at level {0}" } };
			var context = new GameContextMessage();
			// Keys pair with the values below by position, so both lists must keep the same order.
			context.keys = new[] { "DailyBonusSchedule", "SlotsData", "ScratcherData", "SlotsWinningSymbols", "SlotsWinningSymbolsForPayout", "AppStrings", "UserGameCurrencyList" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }),
				new SelfDescribingProtobufMessage(slots),
				new SelfDescribingProtobufMessage(new MysteryBoxDataMessage { mysteryBoxId = 4, minLevel = 2, costGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 10), freePayouts = slots.paidPayouts, paidPayouts = slots.paidPayouts }),
				new SelfDescribingProtobufMessage(new WinningSymbolListMessage { values = new[] { Symbol(1, 10), Symbol(2, 20), Symbol(3, 30) } }),
				new SelfDescribingProtobufMessage(new WinningSymbolsForPayoutListMessage { values = new[] { new WinningSymbolsForPayoutMessage { payoutId = 40, winningSymbolIds = new[] { 2 } } } }),
				new SelfDescribingProtobufMessage(strings),
				new SelfDescribingProtobufMessage(new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage { currencyId = kCash, amount = cash } } }),
			};
			Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
			// The level is set before the app starts, so the HUD lock checks see it.
			GameContextModel<IUserInfoMessage, UserInfo>.Instance.Data.UserInfo.level = level;
			// The pre-login init reads the shipped asset manifests, which the dialogs load by.
			AssetManager.Instance.InitializeBeforeLogin();
			app.Start();
			return app;
		}

		static long Cash
		{
			get { return CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCash).Amount; }
		}

		[Fact]
		public void ATapOnTheMysteryBoxTrayExpandsItAndAnotherCollapsesIt()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				var animator = Object.FindObjectOfType<MysteryBoxHUDView>().GetComponent<Animator>();
				// The tray starts collapsed, and each tap toggles it.
				Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Collapsed"));

				app.Press("LobbyHUDView/MysteryBoxHUD");
				Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Expanded"));
				app.Press("LobbyHUDView/MysteryBoxHUD");
				Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Collapsed"));
			}
		}

		static SlotsView OpenSlots(LobbyApp app)
		{
			Assert.Single(app.canvas.GetComponentsInChildren<SlotsHUDView>()).OnSlotButtonPressed();
			Engine.Run(5);
			return Assert.Single(app.canvas.GetComponentsInChildren<SlotsView>());
		}

		static string State(SlotsView slots)
		{
			AnimatorStateInfo state = slots.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			// Single throws unless the current state is exactly one of these five names.
			return new[] { "SlotsDialogueBeforePlay", "spinWheels", "standardWin", "bigWin", "lose" }.Single(state.IsName);
		}

		[Fact]
		public void TheFreeSpinStopsOnTheWinningRowPaysAndFliesTheRewardThenTheNextSpinCosts()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				long cash = Cash;
				app.Press("LobbyHUDView/SlotsHUD", 5);
				SlotsView slots = Object.FindObjectOfType<SlotsView>();
				Assert.True(slots.transform.Find("FreeSpinButton").gameObject.activeSelf);

				app.Press("SlotsDialog/FreeSpinButton", 5);
				// The spin starts at once and blocks input; the win state must follow within 60
				// frames.
				Assert.Equal("spinWheels", State(slots));
				Assert.False(slots.GetComponent<CanvasGroup>().interactable);
				Assert.True(app.FramesUntil(() => State(slots) == "standardWin", 60));

				// Payout 40 adds its 100 cash.
				Assert.Equal(cash + 100, Cash);
				// Exactly one of the three pay lines is lit.
				Assert.Single(Enumerable.Range(0, 3), i => slots.transform.Find("Lines/Line" + i).GetComponent<Animator>().GetBool("payLineOn"));
				Assert.NotEmpty(Object.FindObjectsOfType<FlyingObject>());
				Assert.True(slots.transform.Find("PaySpinButton").gameObject.activeSelf);
				// After the free spin the paid button shows the 5-cash price.
				Assert.Equal("5", slots.transform.Find("PaySpinButton/Cost").GetComponent<FontController>().text);

				// Input returns once the win is shown, and only then can the dialog be closed.
				Assert.True(app.FramesUntil(() => slots.GetComponent<CanvasGroup>().interactable, 60));
				app.Press("SlotsDialog/CloseButton", 5);
				Assert.Null(Object.FindObjectOfType<SlotsView>());
			}
		}

		[Fact]
		public void ASpinWhosePayoutHasNoRewardEndsInTheLoseAnimation()
		{
			var app = SlotsLobby(1, cash: 5);
			try
			{
				// The free trial is used up first, paying payout 40: 5 + 100 = 105 cash.
				MysteryBoxManagerFactory.GetManager(MysteryBoxType.Slots).PlayMysteryBox();
				SlotsView slots = OpenSlots(app);

				// This spin costs 5, leaving 100, and draws payout 41, which has no reward.
				slots.OnSpinTapped();
				Engine.Run(40);

				Assert.Equal("lose", State(slots));
				Assert.Equal(100, Cash);
				// A loss launches no flying reward.
				Assert.Empty(app.canvas.GetComponentsInChildren<FlyingObject>());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
