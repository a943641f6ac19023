using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Tournament;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game3
{
	/// <summary>
	/// The in-game HUD and the card's views in a room the app enters: the App object with its
	/// Animator and the bingo room beneath it, the models the loader registers, and the server
	/// stand-in drawing the game.
	/// </summary>
	public class InGameHUDTests
	{
		const int kCoins = 3;
		const int kRoom = 7;

		static void Push(GameContextController store, string[] keys, params ProtobufMessage[] messages)
		{
			var context = new GameContextMessage();
			context.keys = keys;
			context.values = Array.ConvertAll(messages, m => new SelfDescribingProtobufMessage(m));
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		/// <summary>The models a round reads, registered as AppGameContextModelLoader registers them, and their data.</summary>
		static List<IDisposable> World(GameContextController store)
		{
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			AppUserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			BingoGameData.Instance.InitGameContextModel(store, "BingoGameData", CacheDataType.User);
			WorldManager.Instance.InitGameContextModel(store, "WorldList", CacheDataType.System);
			RoomList.Instance.InitGameContextModel(store, "RoomList", CacheDataType.System);
			GameTypeList.Instance.InitGameContextModel(store, "GameTypeList", CacheDataType.System);
			WinPatternList.Instance.InitGameContextModel(store, "WinPatternList", CacheDataType.System);
			BingoUserAchievements.Instance.InitGameContextModel(store, "BingoUserAchievements", CacheDataType.User);
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			var collectionRewards = new CollectionRewardMap();
			var dailyCollectionRewards = new DailyBonusCollectionRewardMap();
			var collectibles = new UserRoomCollectionMap(25, UserRoomCollectionConstants.kInitialCollectibleIds, WinPatternList.Instance);
			var collectibleManager = new CollectibleManager(collectibles, collectionRewards, dailyCollectionRewards);
			CollectibleManagerFactory.SetManager(collectibleManager);
			dailyCollectionRewards.InitGameContextModel(store, "DailyBonusCollectionReward", CacheDataType.System);
			collectionRewards.InitGameContextModel(store, "BingoGameData", CacheDataType.System);
			collectibles.InitGameContextModel(store, "UserRoomCollectibles", CacheDataType.User);
			var tournaments = new TournamentRoomDataMap();
			var userTournaments = new UserTournamentRoomMap();
			var tournamentRewards = new UserTournamentRewardMap();
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(tournaments, userTournaments, tournamentRewards));
			var specialTiles = new SpecialTileManager();
			specialTiles.InitGameContextModel(store);
			SpecialTileManagerFactory.SetManager(specialTiles);

			var lines = new List<WinPatternMessage>();
			for (int i = 0; i < 5; i++)
				lines.Add(new WinPatternMessage { winPatternId = i + 1, tileIndices = new[] { i * 5, i * 5 + 1, i * 5 + 2, i * 5 + 3, i * 5 + 4 } });
			Push(store,
				new[] { "AppConstants", "UserInfo", "UserGameCurrencyList", "WorldList", "GameTypeList", "WinPatternList", "RoomList", "BingoUserAchievements" },
				new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 2, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 },
					cardsShownPerPageSettingsMessage = new CardsShownPerPageSettingsMessage { shouldShowCardsPerPageSetting = true, cardsShownPerPageMin = 1, cardsShownPerPageMax = 4 } },
				new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 1 },
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } },
				new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true } } },
				new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5 } } },
				new WinPatternListMessage { bingoStandardWinPatterns = lines.ToArray() },
				new RoomListMessage { values = new[] { new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
					cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } } } },
				new BingoUserAchievementsMessage());
			return new List<IDisposable> { wallet, collectionRewards, dailyCollectionRewards, collectibles, collectibleManager, tournaments, userTournaments, tournamentRewards, specialTiles };
		}

		/// <summary>Builds the app with its room as the program joins them, runs the body, and tears it all down.</summary>
		static void InApp(Action<ApplicationController, BingoRoomController> body)
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			var models = new List<IDisposable>();
			var server = new GameServer(Path.Combine(AppContext.BaseDirectory, "seed", "context.json"));
			try
			{
				server.Output = null;
				AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);
				new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
				UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
				// As the pre-login initializables start it: the shipped manifests, for prefabs loaded by key.
				AssetManager.Instance.InitializeBeforeLogin();
				for (int i = 0; i < 100 && !AssetManager.Instance.IsInitialized; i++)
					Engine.Run(1);
				models = World(events.gameContext);
				// Nothing in the code present assigns the card prefabs (the scene did): set as it would.
				BingoCardFactory.TileSlotPrefab = Resources.Load<GameObject>(BingoCardFactory.kPrefabName);
				BingoCardOverlayFactory.OverlayBingoedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kBingoedPrefabName);
				BingoCardOverlayFactory.OverlayLockedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kLockedPrefabName);
				BingoCardOverlayFactory.OverlayAutoDaubPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kAutoDaubPrefabName);

				// The app graph's way into a room and out to the lobby (as in Resources/AppStateMachine.controller).
				var app = new GameObject("App");
				app.SetActive(false);
				var appGraph = new RuntimeAnimatorController();
				appGraph.AddState("Lobby");
				appGraph.AddState("LoadingRoom", 1f, 0, new LoadingRoomStateMachineBehaviour());
				appGraph.AddState("BingoRoom", 1f, 0, new BingoRoomStateMachineBehaviour());
				appGraph.AddState("LoadingLobby");
				appGraph.AddTransition("Lobby", "LoadingRoom").AddCondition(AnimatorConditionMode.If, 0f, ApplicationController.kGoToBingoRoomTrigger);
				appGraph.AddTransition("LoadingRoom", "BingoRoom").AddCondition(AnimatorConditionMode.If, 0f, ApplicationController.kRoomLoadedTrigger);
				appGraph.AddTransition("BingoRoom", "LoadingLobby").AddCondition(AnimatorConditionMode.If, 0f, ApplicationController.kGoToLobbyTrigger);
				app.AddComponent<Animator>().runtimeAnimatorController = appGraph;
				var roomObject = new GameObject("BingoRoom");
				roomObject.transform.SetParent(app.transform);
				roomObject.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("BingoRoomStateMachine");
				BingoRoomController room = roomObject.AddComponent<BingoRoomController>();
				ApplicationController appController = app.AddComponent<ApplicationController>();
				app.SetActive(true);
				body(appController, room);
			}
			finally
			{
				server.Dispose();
				models.ForEach(model => model.Dispose());
				BingoCardFactory.TileSlotPrefab = null;
				BingoCardOverlayFactory.OverlayBingoedPrefab = null;
				BingoCardOverlayFactory.OverlayLockedPrefab = null;
				BingoCardOverlayFactory.OverlayAutoDaubPrefab = null;
				TournamentManagerFactory.Reset();
				Engine.Reset();
			}
		}

		static bool In(Component owner, string state)
		{
			return owner.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		static void EnterRoom(ApplicationController appController, BingoRoomController room)
		{
			appController.GoToBingoRoom(kRoom);
			Engine.Run(10);
			Assert.True(In(room, "CardSelect"));
		}

		/// <summary>Picks one card on the card select screen and waits until the balls roll.</summary>
		static void PlayOneCard(BingoRoomController room)
		{
			var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
			cardSelect.HandleCardTapped(1);
			for (int i = 0; i < 300 && !In(room, "RaceForBingo"); i++)
			{
				System.Threading.Thread.Sleep(20);
				Engine.Run(1, 0.1f);
			}
			Assert.True(In(room, "RaceForBingo"));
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
				EnterRoom(appController, room);
				GameHUDView hud = Single<GameHUDView>();
				Assert.True(CardSettingOpen(hud));

				// In the race the game's opening message and the quest-complete blocker hold the
				// view queue; the HUD's dialogs show over them.
				PlayOneCard(room);
				Assert.False(CardSettingOpen(hud));
				hud.OnHomeButtonPressed();
				Engine.Run(2);
				MessageView confirm = Single<MessageView>();
				Assert.True(In(appController, "BingoRoom"));

				confirm.OnFirstButtonPressed();
				Engine.Run(2);
				Assert.True(In(appController, "LoadingLobby"));
			});
		}

		[Fact]
		public void BeforeAGameTheHomeButtonLeavesAtOnce()
		{
			InApp((appController, room) =>
			{
				EnterRoom(appController, room);

				Single<GameHUDView>().OnHomeButtonPressed();
				Engine.Run(2);

				Assert.Empty(UnityEngine.Object.FindObjectsOfType<MessageView>());
				Assert.True(In(appController, "LoadingLobby"));
			});
		}

		[Fact]
		public void ABingoTapWithoutABingoLocksTheCardButtonAndOverlayUntilTheDelayEnds()
		{
			InApp((appController, room) =>
			{
				EnterRoom(appController, room);
				PlayOneCard(room);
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
				EnterRoom(appController, room);
				PlayOneCard(room);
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
				EnterRoom(appController, room);
				PlayOneCard(room);
				Engine.Run(2, 0.1f);
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				BingoButtonView button = Single<BingoButtonView>();
				GameObject bingoed = Single<BingoBingoedView>().transform.Find("Content").gameObject;
				Assert.False(bingoed.activeSelf);

				// The player daubs each called number on the card until a line is full.
				for (int i = 0; i < 900 && !card.CanBingo(); i++)
				{
					Engine.Run(1, 0.1f);
					foreach (BingoTileView tile in room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoTileView>())
					{
						int number = int.Parse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
						if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
							tile.HandleClick();
					}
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
