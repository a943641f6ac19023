using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Events;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.BingoEvents
{
	/// <summary>
	/// The limited-time event schedule as the model loader joins it: the bingo event list as the
	/// event list, the manager configured with a BingoEventDelegate, and the player's event progress.
	/// </summary>
	public class BingoEventTests
	{
		const int kGems = 2;
		const int kEvent = 5;

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		/// <summary>A Words of the Week event from the given time for a day: "BINGO DAY" over two rows, of which B, O and D are owned.</summary>
		static BingoEventMessage WordsOfTheWeek(long start)
		{
			return new BingoEventMessage
			{
				eventMessage = new LimitedTimeEventMessage { eventId = kEvent, startTime = (int)start, endTime = (int)start + 86400, minLevel = 3, almostExpiredThreshold = 3600 },
				tasks = new[] { new BingoEventTaskMessage
				{
					taskMessage = new LimitedTimeEventTaskMessage { taskId = 0, taskType = (int)EventTaskType.WordsOfTheWeek },
					wordsOfWeekSentence = "BINGO\nDAY",
					payoutsNeeded = new[] { "B", "I", "N", "G", "O", "D", "A", "Y" },
					payoutsOwned = new List<string> { "B", "O", "D" },
					nonPayerRewards = new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kGems, 50) },
				} },
			};
		}

		/// <summary>Loads the models and the event, joins the schedule as the loader does, runs the body, and undoes it all.</summary>
		static void WithSchedule(Action<ChangeEventController, ViewManager> body)
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			GameContextController store = events.gameContext;
			BingoEventList eventList = null;
			CurrencyManager wallet = null;
			try
			{
				var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
				canvas.isMainViewManager = true;
				UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
				Push(store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5 } });
				SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				Push(store, "AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kGems }, lteDialogPopupCooldown = 3600 });
				wallet = new CurrencyManager();
				wallet.InitGameContextModel(store);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(store, "AppStrings", CacheDataType.System, true);
				var strings = new AppStringsMessage();
				strings.data["EVENTS:WORDS_OF_THE_WEEK_EMPTY_LETTER"] = "_";
				strings.data["GENERAL_WORD:PLAY_NOW"] = "Play now";
				Push(store, "AppStrings", strings);

				// As AppGameContextModelLoader joins them.
				eventList = new BingoEventList();
				eventList.InitGameContextModel(store, "BingoEventList", CacheDataType.User);
				LimitedTimeEventListFactory.SetEventsList(eventList);
				LimitedTimeEventManager.Instance.Configure(new BingoEventDelegate(ChangeEventController.Instance));
				BingoEventRecentRewardsRegistry.Init();
				LimitedTimeEventProgressDictionary.Instance.InitGameContextModel(store, "EventProgress", CacheDataType.User);
				Push(store, "EventProgress", new LimitedTimeEventProgressListMessage { values = new LimitedTimeEventProgressMessage[0] });
				body(events, canvas);
			}
			finally
			{
				LimitedTimeEventManager.Instance.Configure(null);
				LimitedTimeEventListFactory.SetEventsList(null);
				BingoEventRecentRewardsRegistry.CleanUp();
				// The recorded pieces would outlive the test: a later round's results would wait on their dialog.
				BingoEventRecentRewardsRegistry.ClearRecentlyRewardedPayouts();
				if (eventList != null)
					eventList.Dispose();
				if (wallet != null)
					wallet.Dispose();
				Engine.Reset();
			}
		}

		/// <summary>Runs frames until the button at the path shows, and presses it.</summary>
		static void PressOnceShown(StartedApp app, string path)
		{
			bool pressed = false;
			Assert.True(app.FramesUntil(() => pressed || (pressed = app.TryPress(path, 0)), 400));
		}

		/// <summary>Whether the server holds the dialog seen in the player's progress of the week's event, as its login would send it.</summary>
		static bool Seen(GameServer server, LimitedTimeEventDialogSeenState dialog)
		{
			ResponseMessage login = server.Answer("Login", ProtobufMessage.Serialize(new LoginMessage { RequestMessage = new RequestMessage() }));
			var context = (GameContextMessage)ProtobufMessage.Model.Deserialize(new MemoryStream(login.gameContext), null, typeof(GameContextMessage));
			var progress = (LimitedTimeEventProgressListMessage)context.values[Array.IndexOf(context.keys, "EventProgress")].GetContainedMessage();
			return (progress.values.Single(p => p.eventId == kEvent).eventDialogSeenFlag & (int)dialog) != 0;
		}

		/// <summary>
		/// From the start, the world map shows the running Words of the Week event's notice; its button
		/// closes it, the seen state goes to the server with the next batch, and the server keeps it
		/// in the player's event progress (the next login does not show the notice again).
		/// </summary>
		[Fact]
		public void From_the_start_the_events_notice_closes_on_its_button_and_the_server_keeps_it_seen()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<WordsOfTheWeekView>() != null, 60));
				app.Press("WordsOfTheWeekDialog/MainButton", 5);
				Assert.Null(UnityEngine.Object.FindObjectOfType<WordsOfTheWeekView>());

				ChangeEventController.Instance.FlushChangeEvents();
				Assert.True(app.FramesUntil(() => app.Server.ChangeEvents.Any(e => e.EndsWith(" EventStateFinishedChangeEventMessage")), 90));
				Assert.True(Seen(app.Server, LimitedTimeEventDialogSeenState.DialogSeenStateIntro));
			}
		}

		/// <summary>A Mystery Puzzle event the player has started: four pieces, the first owned; every chest may drop one, two a game at most.</summary>
		static BingoEventMessage MysteryPuzzle()
		{
			long now = TimeUtils.Now;
			return new BingoEventMessage
			{
				eventMessage = new LimitedTimeEventMessage { eventId = kEvent, startTime = (int)now - 60, endTime = (int)now + 86400, minLevel = 3 },
				maxChestPayoutPerGame = 2,
				tasks = new[] { new BingoEventTaskMessage
				{
					taskMessage = new LimitedTimeEventTaskMessage { taskId = 0, taskType = (int)EventTaskType.MysteryPuzzle },
					nonPayerDropRate = 100,
					payoutsNeeded = new[] { "p1", "p2", "p3", "p4" },
					payoutsOwned = new List<string> { "p1" },
				} },
			};
		}

		[Fact]
		public void Opened_chests_drop_pieces_not_yet_owned_up_to_the_cap_of_a_game_and_the_pieces_are_recorded_as_recent()
		{
			WithSchedule((events, canvas) =>
			{
				IRewardFactory rewards = RewardFactoryManager.GetFactory();
				try
				{
					// As the loader sets the reward factory; the player holds gems and has started the
					// event (and saw its dialog a moment ago, so none pops up).
					RewardFactoryManager.SetFactory(new AppRewardFactory(new RewardFactory()));
					CollectibleManagerFactory.SetManager(new CollectibleManager(new NullUserCollectionDataProvider(), new CollectionRewardMap(), new DailyBonusCollectionRewardMap()));
					Push(events.gameContext, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kGems, 500) } });
					Push(events.gameContext, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro, lastEventDialogSeenTime = (int)TimeUtils.Now } } });
					Push(events.gameContext, "BingoEventList", new BingoEventListMessage { values = new[] { MysteryPuzzle() } });

					// As BingoGame builds the chests of a finished game.
					var cash = new MysteryChestPayoutMessage { weight = 1, rewardMessage = new MysteryChestPayoutRewardMessage { rewardedCurrencyGroupMessage = new GameCurrencyAmountGroupMessage(1, 30) } };
					var chests = new MysteryChestManager(3, 7, new IMysteryChestPayout[] { new MysteryChestPayout(cash) }, 9, kGems, 50, null, null);
					chests.AddPayoutModifier(new BingoEventsMysteryChestPayoutModifier(null));
					chests.OpenChestPackage(new MysteryChestPackage(2, new GameCurrencyCost(new GameCurrencyAmountGroupMessage(kGems, 100))));
					chests.OpenChestPackage(new MysteryChestPackage(1, new GameCurrencyCost(new GameCurrencyAmountGroupMessage(kGems, 50))));

					var task = (BingoEventTask)LimitedTimeEventManager.Instance.EventWithId(kEvent).GetTaskAtIndex(0);
					Assert.Equal(3, task.PayoutsOwned.Distinct().Count());
					Assert.Equal("p1", task.PayoutsOwned[0]);
					OpenChestsChangeEventMessage[] opened = events.ChangeEvents.ToArray().OfType<OpenChestsChangeEventMessage>().ToArray();
					Assert.Equal(new[] { 4, 1 }, opened.Select(e => e.payoutRewards.Length));
					Assert.Equal(task.PayoutsOwned.Skip(1), opened[0].payoutRewards.Where(p => p.eventRewards != null).SelectMany(p => p.eventRewards.payoutsEarned));
					Assert.Equal(task.PayoutsOwned.Skip(1), BingoEventRecentRewardsRegistry.GetRecentlyRewardedPayouts().SelectMany(p => p.payoutRewards));
				}
				finally
				{
					RewardFactoryManager.SetFactory(rewards);
				}
			});
		}

		[Fact]
		public void A_started_puzzle_event_that_ran_out_shows_its_expired_notice_once_and_the_notice_seen_goes_to_the_server()
		{
			WithSchedule((events, canvas) =>
			{
				BingoEventMessage expired = MysteryPuzzle();
				expired.eventMessage.endTime = (int)TimeUtils.Now - 60;
				expired.bodyTextIncomplete = "Find the pieces";
				var strings = new AppStringsMessage();
				strings.data["GENERAL_TEXT:CONTINUE"] = "Continue";
				Push(events.gameContext, "AppStrings", strings);
				Push(events.gameContext, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro } } });
				Push(events.gameContext, "BingoEventList", new BingoEventListMessage { values = new[] { expired } });
				Engine.Run(30);

				MysteryPuzzleEventView dialog = Assert.Single(canvas.GetComponentsInChildren<MysteryPuzzleEventView>());
				Func<string, string> label = path => dialog.transform.Find(path).GetComponent<FontController>().text;
				Func<string, bool> panel = name => dialog.transform.Find("Panels/" + name).gameObject.activeSelf;
				Assert.Equal(new[] { false, false, true }, new[] { panel("Intro"), panel("AlmostExpired"), panel("Expired") });
				Assert.Equal("Continue", label("MainButton/Text"));
				Assert.Equal("Find the pieces", label("Body"));

				dialog.transform.Find("MainButton").GetComponent<Button>().Press();
				Engine.Run(60);

				Assert.Empty(canvas.GetComponentsInChildren<MysteryPuzzleEventView>());
				EventStateFinishedChangeEventMessage seen = events.ChangeEvents.ToArray().OfType<EventStateFinishedChangeEventMessage>().Last();
				Assert.Equal((int)(LimitedTimeEventDialogSeenState.DialogSeenStateIntro | LimitedTimeEventDialogSeenState.DialogSeenStateExpired), seen.eventDialogSeenState);
			});
		}

		[Fact]
		public void In_the_lobby_the_event_icon_counts_down_the_started_event_and_a_tap_opens_its_main_dialog()
		{
			var app = new Belsavel.Tests.Game.LobbyApp(new AppConstantsMessage { lteDialogPopupCooldown = 3600 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				// The player started the event and saw its dialog a moment ago, so the schedule
				// pops nothing up.
				GameContextController store = UnityEngine.Object.FindObjectOfType<GameContextController>();
				BingoEventMessage wordsOfTheWeek = WordsOfTheWeek(TimeUtils.Now - 60);
				wordsOfTheWeek.eventMessage.minLevel = 1;
				wordsOfTheWeek.iconImage = "event_icon_words";
				Push(store, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro, lastEventDialogSeenTime = (int)TimeUtils.Now } } });
				Push(store, "BingoEventList", new BingoEventListMessage { values = new[] { wordsOfTheWeek } });
				app.Start();
				Engine.Run(30);
				Assert.Empty(app.canvas.GetComponentsInChildren<WordsOfTheWeekView>());

				BingoEventsHUDIconView icon = Assert.Single(app.canvas.GetComponentsInChildren<BingoEventsHUDIconView>());
				Assert.True(icon.transform.Find("Container").gameObject.activeSelf);
				Assert.StartsWith("23:5", icon.transform.Find("Container/Countdown").GetComponent<FontController>().text);
				// The lobby opens on the daily bonus; once it is closed the tap's dialog shows.
				icon.GetComponent<Button>().Press();
				Assert.Single(app.canvas.GetComponentsInChildren<DailyBonusView>()).GetComponent<ReusableDialog>().Hide();
				Engine.Run(5);

				WordsOfTheWeekView dialog = Assert.Single(app.canvas.GetComponentsInChildren<WordsOfTheWeekView>());
				Assert.False(dialog.transform.Find("InstructionsBubble").gameObject.activeSelf);
				dialog.GetComponent<ReusableDialog>().Hide();
				Engine.Run(5);
			}
			finally
			{
				app.Stop();
			}
		}

		[Fact]
		public void A_words_event_is_not_complete_while_a_repeated_letter_stands_in_for_a_missing_one()
		{
			WithSchedule((events, canvas) =>
			{
				// Eight letters owned for the eight needed, but B twice and no Y.
				BingoEventMessage words = WordsOfTheWeek(TimeUtils.Now - 60);
				words.tasks[0].payoutsOwned = new List<string> { "B", "B", "I", "N", "G", "O", "D", "A" };
				Push(events.gameContext, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro, lastEventDialogSeenTime = (int)TimeUtils.Now } } });
				Push(events.gameContext, "BingoEventList", new BingoEventListMessage { values = new[] { words } });

				Assert.False(LimitedTimeEventManager.Instance.CanCompleteEvent(LimitedTimeEventManager.Instance.EventWithId(kEvent)));
			});
		}

		/// <summary>The server stand-in on 127.0.0.1, on the project's seed, for the app's requests.</summary>
		static GameServer Server()
		{
			var game = new GameServer(Path.Combine(AppContext.BaseDirectory, "seed", "context.json")) { Output = null };
			AppConfig.Instance.Domain = "127.0.0.1:" + game.Start(0);
			return game;
		}

		/// <summary>
		/// From the start, the week's words event (the seed's, its Y missing) completed by the chest of a
		/// round: its dialog shows the reward, whose Collect pays the task, tells the server and collects
		/// the event's rewards; at the next start the completion does not return.
		/// </summary>
		[Fact]
		public void From_the_start_a_chest_completes_the_words_event_whose_collected_reward_does_not_return_at_the_next_start()
		{
			using (var app = new StartedApp())
			{
				// Two cards: the first holds a chest the server drew; the round played, its chest opened with keys.
				app.CloseStartDialogs();
				app.Press("LobbyRoomView/PlayButton");
				app.PressCardCosting("20");
				PressOnceShown(app, "AutoDaubDialog/Skip");
				app.PlayRoundToItsBingo();
				PressOnceShown(app, "EndOfGameUpsellDialog/NoThanks");
				PressOnceShown(app, "PostBingoRewardDialog/Continue");
				app.Press("PostBingoRewardDialog/Bottom/OpenWithKeys", 30);
				Func<string> body = () => UnityEngine.Object.FindObjectOfType<WordsOfTheWeekView>().transform.Find("Body").GetComponent<Text>().text;
				Assert.Equal("You spelled it!", body());
				long gems = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kGems).Amount;
				app.Press("WordsOfTheWeekDialog/MainButton", 5);
				app.Press("ScratcherWinDialog/CollectButton");
				// The finished task goes with the request for the event's rewards; once it is answered, the
				// completion seen goes with the next batch.
				Assert.True(app.FramesUntil(() => app.Lines.Any(l => l.EndsWith(" acknowledged (CollectEventCompletedRewards)")), 300));
				Assert.Equal(gems + 50, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kGems).Amount);
				Assert.Contains(app.Server.ChangeEvents, e => e.EndsWith(" EventTaskFinishedChangeEventMessage"));
				ChangeEventController.Instance.FlushChangeEvents();
				Assert.True(app.FramesUntil(() => Seen(app.Server, LimitedTimeEventDialogSeenState.DialogSeenStateComplete), 300));

				// The next start: the seen state the app saved goes to the server, which keeps the completion
				// seen; the event's dialog, read from what the app saved and from the login, does not show.
				app.Restart();
				Assert.True(app.FramesUntil(() => app.Lines.Count(l => l == "[host] logged in") == 2, 600));
				app.Frames(60);
				Assert.Null(UnityEngine.Object.FindObjectOfType<WordsOfTheWeekView>());
				Assert.True(Seen(app.Server, LimitedTimeEventDialogSeenState.DialogSeenStateComplete));
			}
		}

		[Fact]
		public void A_solved_puzzle_shows_its_final_tableau_and_its_button_collects_the_event_rewards()
		{
			WithSchedule((events, canvas) =>
			{
				using (GameServer game = Server())
				{
					// The player has started the event and owns every piece of it.
					BingoEventMessage solved = MysteryPuzzle();
					solved.tasks[0].payoutsOwned = new List<string>(solved.tasks[0].payoutsNeeded);
					solved.bodyTextComplete = "You solved it";
					Push(events.gameContext, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro, lastEventDialogSeenTime = (int)TimeUtils.Now } } });
					Push(events.gameContext, "BingoEventList", new BingoEventListMessage { values = new[] { solved } });
					Engine.Run(30);

					MysteryPuzzleCompleteView tableau = Assert.Single(canvas.GetComponentsInChildren<MysteryPuzzleCompleteView>());
					Assert.Equal("You solved it", tableau.transform.Find("Body").GetComponent<FontController>().text);
					tableau.transform.Find("MainButton").GetComponent<Button>().Press();
					LimitedTimeEventProgress progress = LimitedTimeEventManager.Instance.EventWithId(kEvent).GetEventProgress();
					for (int i = 0; i < 100 && !progress.HasSeenCompleteDialog(); i++)
					{
						System.Threading.Thread.Sleep(20);
						Engine.Run(1);
					}

					Assert.Equal(new[] { "CollectEventCompletedRewards" }, game.Requests);
					Assert.True(progress.HasSeenCompleteDialog());
					Assert.Empty(canvas.GetComponentsInChildren<MysteryPuzzleCompleteView>());
				}
			});
		}

		[Fact]
		public void A_finished_puzzle_task_shows_its_reward_and_collecting_it_pays_the_task_and_opens_the_next_tab()
		{
			WithSchedule((events, canvas) =>
			{
				// Two puzzles: the player owns every piece of the first and none of the second.
				BingoEventMessage puzzles = MysteryPuzzle();
				puzzles.tasks[0].payoutsOwned = new List<string>(puzzles.tasks[0].payoutsNeeded);
				puzzles.tasks[0].nonPayerRewards = new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kGems, 50) };
				puzzles.tasks = new[] { puzzles.tasks[0], new BingoEventTaskMessage
				{
					taskMessage = new LimitedTimeEventTaskMessage { taskId = 1, taskType = (int)EventTaskType.MysteryPuzzle },
					bodyTextIncomplete = "Look under the cards",
					payoutsNeeded = new[] { "q1", "q2", "q3" },
					payoutsOwned = new List<string>(),
				} };
				Push(events.gameContext, "EventProgress", new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = kEvent, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro, lastEventDialogSeenTime = (int)TimeUtils.Now } } });
				Push(events.gameContext, "BingoEventList", new BingoEventListMessage { values = new[] { puzzles } });
				Engine.Run(30);

				// The finished task's dialog opens with its reward over it.
				MysteryPuzzleTaskView dialog = Assert.Single(canvas.GetComponentsInChildren<MysteryPuzzleTaskView>());
				Assert.Single(canvas.GetComponentsInChildren<ScratcherWinView>()).OnCollectPressed();
				Engine.Run(5);

				Assert.Equal(50, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kGems).Amount);
				var finished = Assert.Single(events.ChangeEvents.ToArray().OfType<EventTaskFinishedChangeEventMessage>());
				Assert.Equal(new[] { kEvent, 0 }, new[] { finished.eventId, finished.taskIndex });
				Func<string, bool> shown = path => dialog.transform.Find(path).gameObject.activeSelf;
				Assert.Equal(new[] { false, true, false }, new[] { "Tabs/Tab (0)/Selected", "Tabs/Tab (1)/Selected", "Tabs/Tab (1)/Locked" }.Select(shown));
				Assert.Equal("0/3", dialog.transform.Find("Tabs/Tab (1)/Incomplete/Progress").GetComponent<FontController>().text);
				Assert.Equal("Look under the cards", dialog.transform.Find("Clue").GetComponent<FontController>().text);
				Assert.True(shown("Puzzle"));

				// A tap on the first tab goes back to the finished puzzle.
				dialog.transform.Find("Tabs/Tab (0)").GetComponent<Toggle>().Press();
				Engine.Run(2);
				Assert.Equal(new[] { true, false }, new[] { "Tabs/Tab (0)/Selected", "Tabs/Tab (1)/Selected" }.Select(shown));
			});
		}
	}
}
