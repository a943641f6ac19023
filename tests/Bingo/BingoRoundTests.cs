using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Tournament;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// One whole round as the app plays it: the App object with its Animator and the bingo room
	/// beneath it, the models the loader registers, and the server stand-in drawing the game.
	/// </summary>
	public class BingoRoundTests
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
				new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } },
				new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 4 },
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } },
				new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true } } },
				new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, instantPowerUpPurchaseEnabled = true } } },
				new WinPatternListMessage { bingoStandardWinPatterns = lines.ToArray() },
				new RoomListMessage { values = new[] { new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
					instantBoostStartingCurrencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 5), instantBoostFavorCostIncrement = 3,
					cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } } } },
				new BingoUserAchievementsMessage());
			return new List<IDisposable> { wallet, collectionRewards, dailyCollectionRewards, collectibles, collectibleManager, tournaments, userTournaments, tournamentRewards, specialTiles };
		}

		/// <summary>Builds the app with its room as the program joins them, runs the body, and tears it all down.</summary>
		static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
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
				models = World(events.gameContext);
				// Nothing in the code present assigns the card prefabs (the scene did): set as it would.
				BingoCardFactory.TileSlotPrefab = Resources.Load<GameObject>(BingoCardFactory.kPrefabName);
				BingoCardOverlayFactory.OverlayBingoedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kBingoedPrefabName);
				BingoCardOverlayFactory.OverlayLockedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kLockedPrefabName);
				BingoCardOverlayFactory.OverlayAutoDaubPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kAutoDaubPrefabName);

				// The App object: its Animator takes the app graph's way into a room (as in
				// Resources/AppStateMachine.controller), and the bingo room hangs beneath it.
				var app = new GameObject("App");
				app.SetActive(false);
				var appGraph = new RuntimeAnimatorController();
				appGraph.AddState("Lobby");
				appGraph.AddState("LoadingRoom", 1f, 0, new LoadingRoomStateMachineBehaviour());
				appGraph.AddState("BingoRoom", 1f, 0, new BingoRoomStateMachineBehaviour());
				appGraph.AddTransition("Lobby", "LoadingRoom").AddCondition(AnimatorConditionMode.If, 0f, ApplicationController.kGoToBingoRoomTrigger);
				appGraph.AddTransition("LoadingRoom", "BingoRoom").AddCondition(AnimatorConditionMode.If, 0f, ApplicationController.kRoomLoadedTrigger);
				app.AddComponent<Animator>().runtimeAnimatorController = appGraph;
				var roomObject = new GameObject("BingoRoom");
				roomObject.transform.SetParent(app.transform);
				Animator roomAnimator = roomObject.AddComponent<Animator>();
				roomAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("BingoRoomStateMachine");
				BingoRoomController room = roomObject.AddComponent<BingoRoomController>();
				ApplicationController appController = app.AddComponent<ApplicationController>();
				app.SetActive(true);
				body(events, appController, room);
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

		/// <summary>Enters the room, picks one card and waits until the balls roll.</summary>
		static void StartOneCardGame(ApplicationController appController, BingoRoomController room)
		{
			Animator roomAnimator = room.GetComponent<Animator>();
			Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
			appController.GoToBingoRoom(kRoom);
			Engine.Run(10);
			Assert.True(roomIn("CardSelect"));

			// One card picked on the card select screen (its view is not built here).
			var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
			cardSelect.HandleCardTapped(1);
			for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
			{
				System.Threading.Thread.Sleep(20);
				Engine.Run(1, 0.1f);
			}
			Assert.True(roomIn("RaceForBingo"));
		}

		/// <summary>The player's taps on each called, undaubed number of the one card; the number of taps.</summary>
		static int TapCalledNumbers(BingoRoomController room)
		{
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
			int taps = 0;
			foreach (BingoTileView tile in room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoTileView>())
			{
				int number = int.Parse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
				if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
				{
					tile.HandleClick();
					taps++;
				}
			}
			return taps;
		}

		[Fact]
		public void ARoundFromEnteringTheRoomToTheResults()
		{
			InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);

				StartOneCardGame(appController, room);
				Assert.Equal(90, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCoins).Amount);

				// The player taps each called number on the card, then calls bingo once a line is full.
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				int taps = 0;
				for (int i = 0; i < 900 && !card.CanBingo(); i++)
				{
					Engine.Run(1, 0.1f);
					taps += TapCalledNumbers(room);
				}
				card.Bingo();
				Engine.Run(30, 0.1f);

				Assert.True(roomIn("PostGame"));
				var result = Assert.Single(events.ChangeEvents.ToArray().OfType<CompleteBingoGameChangeEventMessage>());
				Assert.Equal(kRoom, result.roomId);
				Assert.Equal(new[] { 1, 1, 1 }, new[] { result.cardsPlayed, result.cardsBingoed, result.numberBingos });
				Assert.Equal(taps, result.userDaubs);
			});
		}

		/// <summary>The power-up models registered as AppGameContextModelLoader registers them; the player holds two crystal balls (item 40).</summary>
		static void HoldTwoCrystalBalls(GameContextController store)
		{
			Singleton<AppUserItemManager>.Instance.InitGameContextModel(store);
			Singleton<PowerUpManager>.Instance.InitGameContextModel(store);
			var steps = new PowerUpBehaviourPerLevelDictionaryMessage();
			steps.data[1] = new PowerUpBehaviourMessage { behaviour = "CrystalBall", amount = 3 };
			Push(store, new[] { "PowerUps", "AppUserItemList" },
				new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 4, itemId = 40, powerUpBehavioursPerLevel = steps } } },
				new AppUserItemListMessage { values = new[] { new AppUserItemAmountMessage { metaItemId = 40, count = 2 } } });
		}

		[Fact]
		public void AnInstantBuyPaysFiresThePowerUpAndRaisesTheNextPrice()
		{
			InApp((events, appController, room) =>
			{
				HoldTwoCrystalBalls(events.gameContext);
				StartOneCardGame(appController, room);
				var instant = (InstantPowerUpPurchaseViewController)typeof(PowerUpController).GetField("_instantPowerUpPurchaseViewController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.PowerUpController);

				instant.HandleInstantPowerUpButtonPressed();

				var buy = Assert.Single(events.ChangeEvents.ToArray().OfType<BuyInstantPowerUpChangeEventMessage>());
				Assert.Equal(new[] { 4, 0, kRoom }, new[] { buy.powerUpId, buy.instantPowerUpUsedCount, buy.roomId });
				Assert.Equal(85, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(kCoins).Amount);
				Assert.Equal(1, Singleton<AppUserItemManager>.Instance.GetItemCount(40));
				Assert.True(room.PowerUpController.IsPowerUpOnCooldown);
				Assert.Equal(8, room.PowerUpController.InstantPowerUpCost.CurrencyAmounts[0].Amount);
			});
		}

		[Fact]
		public void DaubsChargeTheMeterAndThePowerUpFiresOnce()
		{
			InApp((events, appController, room) =>
			{
				HoldTwoCrystalBalls(events.gameContext);
				StartOneCardGame(appController, room);
				PowerUpController powerUps = room.PowerUpController;
				for (int i = 0; i < 900 && powerUps.PowerUpChargeLevel == 0; i++)
				{
					Engine.Run(1, 0.1f);
					TapCalledNumbers(room);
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
			InApp((events, appController, room) =>
			{
				// As AppGameContextModelLoader registers it.
				VisitedRooms.Instance.InitGameContextModel(events.gameContext, "VisitedRoomIdList", CacheDataType.User);
				appController.GoToBingoRoom(kRoom);
				Engine.Run(10);
				room.Reset();
				room.SetCurrentRoomId(kRoom);

				Assert.True(VisitedRooms.Instance.HasRoomBeenVisited(kRoom));
				Assert.Equal(kRoom, Assert.Single(events.ChangeEvents.ToArray().OfType<VisitRoomChangeEventMessage>()).roomId);
			});
		}

		[Fact]
		public void WhenTheRivalsTakeTheLastBingoTheRoundEndsWithTheNoMoreBingosTransition()
		{
			InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);

				// The server's game has three rival bingos, the last at 70 s; the player never daubs.
				StartOneCardGame(appController, room);
				Engine.Run(600, 0.1f);
				Assert.True(roomIn("RaceForBingo"));
				Engine.Run(300, 0.1f);
				Assert.True(roomIn("BingoTransition"));

				// The "no more bingos" dialog shows; once it hides (nothing in the code present hides
				// it or the game's opening message, their prefabs' animations did) the round goes on
				// to the results.
				Engine.Run(2, 0.1f);
				BingoGameMessageView opening = UnityEngine.Object.FindObjectOfType<BingoGameMessageView>();
				opening.GetComponent<ReusableView>().Hide();
				Engine.Run(2, 0.1f);
				BingoGameMessageView message = UnityEngine.Object.FindObjectOfType<BingoGameMessageView>();
				Assert.Equal(AppSharedStrings.NoMoreBingoMessageString, message.GetComponentInChildren<FontController>().text);
				message.GetComponent<ReusableDialog>().Hide();
				Engine.Run(1, 0.1f);
				Assert.True(roomIn("PostGameViewDelay"));
				Engine.Run(30, 0.1f);
				Assert.True(roomIn("PostGame"));
			});
		}
	}
}
