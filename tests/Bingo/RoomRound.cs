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
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The app and room of a round, for the room tests: the App object with its Animator and the bingo
	/// room beneath it, the models the loader registers, and the server stand-in drawing the game.
	/// </summary>
	static class RoomRound
	{
		public const int kCoins = 3;
		public const int kRoom = 7;

		public static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			InApp(body, null, null);
		}

		/// <summary>
		/// Builds the app with its room as the program joins them, runs the body, and tears it all down.
		/// join runs before the models are registered (what it returns is disposed with them); edit changes
		/// the world's data before it is pushed, extra goes with it under extraKey.
		/// </summary>
		internal static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body, Func<GameContextController, IDisposable> join,
			Action<AppConstantsMessage, AppUserInfoMessage, GameTypeMessage, WinPatternListMessage, RoomMessage> edit, string extraKey = null, ProtobufMessage extra = null)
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
				IDisposable joined = join == null ? null : join(events.gameContext);
				models = World(events.gameContext, edit, extraKey, extra);
				if (joined != null)
					models.Add(joined);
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
				roomObject.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("BingoRoomStateMachine");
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

		/// <summary>The models a round reads, registered as AppGameContextModelLoader registers them, and their data.</summary>
		static List<IDisposable> World(GameContextController store, Action<AppConstantsMessage, AppUserInfoMessage, GameTypeMessage, WinPatternListMessage, RoomMessage> edit,
			string extraKey, ProtobufMessage extra)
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
			var constants = new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } };
			var user = new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 4 };
			var gameType = new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, instantPowerUpPurchaseEnabled = true };
			var patterns = new WinPatternListMessage { bingoStandardWinPatterns = lines.ToArray() };
			var room = new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
				instantBoostStartingCurrencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 5), instantBoostFavorCostIncrement = 3,
				cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } };
			if (edit != null)
				edit(constants, user, gameType, patterns, room);
			var keys = new List<string> { "AppConstants", "UserInfo", "UserGameCurrencyList", "WorldList", "GameTypeList", "WinPatternList", "RoomList", "BingoUserAchievements" };
			var values = new List<ProtobufMessage> { constants, user,
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } },
				new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true } } },
				new GameTypeListMessage { values = new[] { gameType } }, patterns, new RoomListMessage { values = new[] { room } }, new BingoUserAchievementsMessage() };
			if (extra != null)
			{
				keys.Add(extraKey);
				values.Add(extra);
			}
			Push(store, keys.ToArray(), values.ToArray());
			return new List<IDisposable> { wallet, collectionRewards, dailyCollectionRewards, collectibles, collectibleManager, tournaments, userTournaments, tournamentRewards, specialTiles };
		}

		internal static bool In(Component owner, string state)
		{
			return owner.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		internal static void EnterRoom(ApplicationController appController, BingoRoomController room)
		{
			appController.GoToBingoRoom(kRoom);
			Engine.Run(10);
			Assert.True(In(room, "CardSelect"));
		}

		/// <summary>Picks one card on the card select screen (its view is not built here) and waits until the balls roll.</summary>
		internal static void PlayOneCard(BingoRoomController room)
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

		/// <summary>Enters the room, picks one card and waits until the balls roll.</summary>
		public static void StartOneCardGame(ApplicationController appController, BingoRoomController room)
		{
			EnterRoom(appController, room);
			PlayOneCard(room);
		}

		/// <summary>The player's taps on each called, undaubed number of the one card; the number of taps.</summary>
		internal static int TapCalledNumbers(BingoRoomController room)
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

		/// <summary>Server data for the given keys, replacing what the round's world pushed.</summary>
		public static void Push(GameContextController store, string[] keys, params ProtobufMessage[] messages)
		{
			var context = new GameContextMessage();
			context.keys = keys;
			context.values = Array.ConvertAll(messages, m => new SelfDescribingProtobufMessage(m));
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}
	}
}
