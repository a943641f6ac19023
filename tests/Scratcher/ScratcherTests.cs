/*
 * Drives the scratcher through its lobby button and dialogs: the lock and free-play countdown, a
 * winning free play scratched to the win dialog, a losing paid play, and closing while a result is
 * pending. ScratcherLobby loads the scratcher data, button strings and cash into the game context
 * in one server update before starting the app; ShowScratcherStateTests reuses it. Tests on that
 * lobby stop the app in finally, while the free-play test uses a fully started app. Cash reads the
 * balance from whichever currency manager is installed.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.MysteryBox;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Scratcher
{
	public class ScratcherTests
	{
		/// <summary>
		/// Currency id used for scratcher costs and payouts.
		/// </summary>
		const int kCash = 1;

		/// <summary>
		/// Weight defaults to 0, so a payout built without one is never drawn and serves only as a
		/// filler value.
		/// </summary>
		static MysteryBoxPayoutMessage Payout(int id, long cash, int weight = 0)
		{
			return new MysteryBoxPayoutMessage { payoutId = id, weight = weight, rewardedCurrencyAmountGroupMessage = new GameCurrencyAmountGroupMessage(kCash, cash) };
		}

		/// <summary>
		/// The lobby of a player at the given level, with the scratcher's data (unlocked at level 2, 10
		/// cash a paid play), the strings of its button and the player's cash; the free pool pays 500,
		/// the paid pool pays nothing, each with winning fillers that are never drawn.
		/// </summary>
		internal static LobbyApp ScratcherLobby(int level, MysteryBoxDataMessage scratcher, long cash = 0)
		{
			var constants = new AppConstantsMessage();
			constants.dailyBonusInterval = 1000;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now });
			scratcher.mysteryBoxId = 4;
			scratcher.minLevel = 2;
			scratcher.costGroupMessage = new GameCurrencyAmountGroupMessage(kCash, 10);
			// The free pool holds payout 7 (weight 1, 500 cash) and fillers 20–25, each paying its
			// own id in cash.
			scratcher.freePayouts = new[] { Payout(7, 500, 1) }.Concat(Enumerable.Range(20, 6).Select(id => Payout(id, id))).ToArray();
			// The paid pool holds payout 8 (weight 1, no reward) and eight fillers 30–37.
			scratcher.paidPayouts = new[] { new MysteryBoxPayoutMessage { payoutId = 8, weight = 1 } }.Concat(Enumerable.Range(30, 8).Select(id => Payout(id, id))).ToArray();
			var strings = new AppStringsMessage();
			strings.data = new System.Collections.Generic.Dictionary<string, string>
			{
				{ "SCRATCHER_HUD:LOCKED_TEXT", "Unlocks at level {0}" },
				{ "SCRATCHER_HUD:COLLECT_TEXT", "Collect!" },
				{ "SCRATCHER_WIN_DIALOG:SCRATCHER_WIN_HEADER_TEXT", "You won!" },
			};
			var context = new GameContextMessage();
			context.keys = new[] { "DailyBonusSchedule", "ScratcherData", "AppStrings", "UserGameCurrencyList" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }),
				new SelfDescribingProtobufMessage(scratcher),
				new SelfDescribingProtobufMessage(strings),
				new SelfDescribingProtobufMessage(new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage { currencyId = kCash, amount = cash } } }),
			};
			Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
			// The level is written into the loaded user info before the app starts, so the
			// button's lock check sees it from the first frame.
			GameContextModel<IUserInfoMessage, UserInfo>.Instance.Data.UserInfo.level = level;
			// The pre-login init reads the shipped asset manifests, which the pooled tiles load by.
			AssetManager.Instance.InitializeBeforeLogin();
			// Starting only after the context update means the views read the loaded data when
			// they are built.
			app.Start();
			return app;
		}

		/// <summary>
		/// Exactly one scratcher button must be on the canvas; anything else fails the test.
		/// </summary>
		static ScratcherHUDView Hud(LobbyApp app)
		{
			return Assert.Single(app.canvas.GetComponentsInChildren<ScratcherHUDView>());
		}

		/// <summary>
		/// Reads the text shown by the FontController of a child found by path.
		/// </summary>
		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		static long Cash
		{
			get { return CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCash).Amount; }
		}

		[Fact]
		public void TheLobbyButtonShowsTheLockUntilTheLevelThenCountsDownToTheNextFreePlayAndOpensTheScratcher()
		{
			// Level 1 is below the minimum of 2, so the button is locked. With a 60-second
			// interval and the last free play 57 s ago, about 3 s remain.
			var app = ScratcherLobby(1, new MysteryBoxDataMessage { supportsPeriodicFreePlay = true, timeInterval = 60, lastFreePlay = TimeUtils.Now - 57 });
			try
			{
				ScratcherHUDView hud = Hud(app);
				Assert.Equal("Unlocks at level 2", Text(hud, "Label"));
				Assert.False(hud.GetComponent<CanvasGroup>().interactable);

				// Raising the level through the model unlocks the button at once, and the
				// countdown shows under ten seconds.
				GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level = 2;
				Assert.True(hud.GetComponent<CanvasGroup>().interactable);
				Assert.StartsWith("00:00:0", Text(hud, "Countdown"));

				// Once the countdown runs out (on the real clock) the free play is there to collect.
				for (int i = 0; i < 400 && Text(hud, "Label") != "Collect!"; i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1);
				}
				Assert.Equal("Collect!", Text(hud, "Label"));

				// Pressing the collect button opens the scratcher dialog within five frames.
				hud.OnButtonPressed();
				Engine.Run(5);
				Assert.Single(app.canvas.GetComponentsInChildren<ScratcherView>());
			}
			finally
			{
				app.Stop();
			}
		}

		static ScratcherView OpenScratcher(LobbyApp app)
		{
			Hud(app).OnButtonPressed();
			Engine.Run(5);
			return Assert.Single(app.canvas.GetComponentsInChildren<ScratcherView>());
		}

		[Fact]
		public void AFreePlayShowsTheWinningPairAmongEightTilesPaysAndAfterScratchingTheWinDialogCollects()
		{
			// Uses the normally started app rather than ScratcherLobby, closing its start dialogs
			// first.
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				long cash = Cash;
				app.Press("LobbyHUDView/ScratcherHUD", 5);
				ScratcherView scratcher = Object.FindObjectOfType<ScratcherView>();

				app.Press("ScratcherDialog/PlayButton", 5);

				// The eight tiles show the winning amount twice and six other amounts once, hence
				// seven distinct values.
				var tiles = scratcher.RewardsContainer.GetComponentsInChildren<ScratcherItemView>().Select(t => Text(t, "Quantity")).ToList();
				Assert.Equal(8, tiles.Count);
				Assert.Equal(2, tiles.Count(t => t == "500"));
				Assert.Equal(7, tiles.Distinct().Count());
				// The win is paid as soon as play starts, before any scratching, and the free play
				// is used up.
				Assert.Equal(cash + 500, Cash);
				Assert.True(scratcher.IsPlaying);
				Assert.False(MysteryBoxManagerFactory.GetManager(MysteryBoxType.Scratcher).IsFreePlayAvailable);

				app.Press("ScratcherDialog/AutoScratchButton");
				// Auto-scratch reveals the tiles; the win dialog must appear within 150 frames.
				Assert.True(app.FramesUntil(() => Object.FindObjectOfType<ScratcherWinView>() != null, 150));
				ScratcherWinView win = Object.FindObjectOfType<ScratcherWinView>();
				Assert.Equal("500", Text(win.RewardContainer.GetComponentInChildren<ScratcherItemView>(), "Quantity"));

				// Collecting closes the win dialog and returns input to the scratcher.
				app.Press("ScratcherWinDialog/CollectButton", 5);
				Assert.Null(Object.FindObjectOfType<ScratcherWinView>());
				Assert.True(scratcher.GetComponent<CanvasGroup>().interactable);
			}
		}

		[Fact]
		public void APaidPlayThatLosesShowsTheLoseDialogWhichClosesItself()
		{
			// Level 2 with no free play and 10 cash: exactly the price of one paid play.
			var app = ScratcherLobby(2, new MysteryBoxDataMessage(), 10);
			try
			{
				ScratcherView scratcher = OpenScratcher(app);

				scratcher.OnPlayScratcherPressed();
				scratcher.OnAutoScratchPressed();
				Engine.Run(5);
				// 10 − 10 = 0, and payout 8 gives nothing back.
				Assert.Equal(0, Cash);
				// Even on a loss every tile shows an amount, drawn from the filler values.
				Assert.DoesNotContain("", scratcher.RewardsContainer.GetComponentsInChildren<ScratcherItemView>().Select(t => Text(t, "Quantity")));
				// After 50 more frames the lose dialog is up; after 70 more it has hidden itself
				// and input is back.
				Engine.Run(50);
				ScratcherLoseView lose = Assert.Single(app.canvas.GetComponentsInChildren<ScratcherLoseView>());
				Assert.Equal("No win this time. Try again!", lose.transform.Find("Message").GetComponent<UnityEngine.UI.Text>().text);

				Engine.Run(70);
				Assert.False(lose.gameObject.activeInHierarchy);
				Assert.True(scratcher.GetComponent<CanvasGroup>().interactable);
			}
			finally
			{
				app.Stop();
			}
		}

		[Fact]
		public void ClosingTheScratcherWhileTheResultIsPendingShowsNoResultDialog()
		{
			// One free trial lets play start without cash.
			var app = ScratcherLobby(2, new MysteryBoxDataMessage { numFreeTrials = 1 });
			try
			{
				ScratcherView scratcher = OpenScratcher(app);
				scratcher.OnPlayScratcherPressed();
				scratcher.OnAutoScratchPressed();

				// Closing right after auto-scratch, then running 120 frames, gives any delayed
				// result dialog time to appear.
				scratcher.OnClosePressed();
				Engine.Run(120);

				Assert.False(scratcher.gameObject.activeInHierarchy);
				Assert.Empty(app.canvas.GetComponentsInChildren<ScratcherWinView>());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
