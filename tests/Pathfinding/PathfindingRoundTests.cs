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
using Belsavel.Game.Pathfinding;
using Belsavel.Game.Tournament;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	/// <summary>
	/// A pathfinding round as the app plays it: the App object with the bingo room beneath it, the
	/// models the loader registers (the pathfinding room list and its hooks among them) and the
	/// server stand-in drawing the game.
	/// </summary>
	public class PathfindingRoundTests
	{
		const int kCoins = 3;
		const int kRoom = 7;
		const int kTutorial = 33;

		static void Push(GameContextController store, string[] keys, params ProtobufMessage[] messages)
		{
			var context = new GameContextMessage();
			context.keys = keys;
			context.values = Array.ConvertAll(messages, m => new SelfDescribingProtobufMessage(m));
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static PathfindingCardTileMessage Tile(int tileIndex, string prefabName)
		{
			return new PathfindingCardTileMessage { tileIndex = tileIndex, prefabName = prefabName };
		}

		/// <summary>
		/// The models a round reads, registered as AppGameContextModelLoader registers them. Room 7 is
		/// a pathfinding room: on card 0 a character stands on tile 0 (number 1) beside a target on
		/// tile 1 (number 2), a chest is preset on tile 6; one arrival wins the card.
		/// </summary>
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

			// As the loader joins the pathfinding room list, its manager and hooks.
			var pathfindingRooms = new PathfindingRoomDataList();
			PathfindingManagerFactory.SetManager(new PathfindingManager(pathfindingRooms));
			BingoGame.PreGameSetupHooks.AddHook(new PathfindingPreGameSetupHook());
			BingoRoomController.IntroTutorialIdHooks.AddHook(new PathfindingIntroTutorialIdHook());
			pathfindingRooms.InitGameContextModel(store, "PathfindingRoomList", CacheDataType.System);
			PathfindingCardGenerator.Initialize(GameTypeList.Instance, RoomList.Instance);

			Push(store,
				new[] { "AppConstants", "UserInfo", "UserGameCurrencyList", "WorldList", "GameTypeList", "WinPatternList", "RoomList", "BingoUserAchievements", "PathfindingRoomList" },
				new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } },
				new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 4 },
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } },
				new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true } } },
				new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Pathfinding", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5 } } },
				new WinPatternListMessage { bingoStandardWinPatterns = new WinPatternMessage[0] },
				new RoomListMessage { values = new[] { new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", roomReward = new RoomRewardMessage(),
					cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } } } },
				new BingoUserAchievementsMessage(),
				new PathfindingRoomListMessage { values = new[] { new PathfindingRoomMessage { pathfindingRoomId = kRoom, tutorialId = kTutorial, roomAssetData = new PathfindingRoomAssetDataMessage(),
					pathfindingCards = new[] { new PathfindingCardMessage { cardIndex = 0, winConditionCharacterCount = 1, winConditionTargetCount = 1,
						characterTiles = new[] { new PathfindingCardCharacterTileMessage { characterTileId = 1, pathfindingCardTileMessage = Tile(0, "PathfindingCharacter") } },
						targetTiles = new[] { new PathfindingCardTargetTileMessage { targetTileId = 1, capacity = 1, pathfindingCardTileMessage = Tile(1, null) } },
						presetTiles = new[] { new PathfindingCardPresetTileMessage { tileIndex = 6, specialTileId = (int)SpecialTileType.Chest } } } } } } });
			return new List<IDisposable> { wallet, collectionRewards, dailyCollectionRewards, collectibles, collectibleManager, tournaments, userTournaments, tournamentRewards, specialTiles, pathfindingRooms };
		}

		/// <summary>Builds the app with its room as the program joins them, runs the body, and tears it all down.</summary>
		static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			var models = new List<IDisposable>();
			var server = new GameServer(Path.Combine(AppContext.BaseDirectory, "seed", "context.json"));
			HookList<IBingoGame, GameCard[]> setupHooks = BingoGame.PreGameSetupHooks;
			HookList<IRoom, int> tutorialHooks = BingoRoomController.IntroTutorialIdHooks;
			try
			{
				BingoGame.PreGameSetupHooks = new HookList<IBingoGame, GameCard[]>();
				BingoRoomController.IntroTutorialIdHooks = new HookList<IRoom, int>();
				server.Output = null;
				AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);
				new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
				UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
				models = World(events.gameContext);
				// Nothing in the code present assigns the card prefabs (the scene did): set as it would.
				BingoCardFactory.TileSlotPrefab = Resources.Load<GameObject>(BingoCardFactory.kPrefabName);
				BingoCardFactory.TileSlotPrefabPathfinding = Resources.Load<GameObject>(BingoCardFactory.kPrefabNamePathfinding);
				BingoCardOverlayFactory.OverlayBingoedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kBingoedPrefabName);
				BingoCardOverlayFactory.OverlayLockedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kLockedPrefabName);
				BingoCardOverlayFactory.OverlayAutoDaubPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kAutoDaubPrefabName);
				// The character comes from the object pool as PrefabLoader hands it out.
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("PathfindingCharacter")), "PathfindingCharacter", 1);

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
				BingoGame.PreGameSetupHooks = setupHooks;
				BingoRoomController.IntroTutorialIdHooks = tutorialHooks;
				PathfindingRegistry.ClearRegisteredData();
				// A pathfinding hook a loader left behind must find no pathfinding room in later tests.
				PathfindingManagerFactory.SetManager(new PathfindingManager(new PathfindingRoomDataList()));
				BingoCardFactory.TileSlotPrefab = null;
				BingoCardFactory.TileSlotPrefabPathfinding = null;
				BingoCardOverlayFactory.OverlayBingoedPrefab = null;
				BingoCardOverlayFactory.OverlayLockedPrefab = null;
				BingoCardOverlayFactory.OverlayAutoDaubPrefab = null;
				BingoTileFactoryLocator.SetBingoTileFactory(new BingoTileFactory());
				TournamentManagerFactory.Reset();
				Engine.Reset();
			}
		}

		[Fact]
		public void Daubing_the_tiles_walks_the_character_to_the_target_and_the_arrival_bingos_the_card()
		{
			InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				appController.GoToBingoRoom(kRoom);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				cardSelect.HandleCardTapped(1);
				for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}
				Assert.True(roomIn("RaceForBingo"));

				// The card's preset chest sits on the tile its data names.
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				Assert.Equal(new[] { 6 }, Enumerable.Range(0, 25).Where(i => card.GetTileDataAtIndex(i).SpecialTiles.OfType<SpecialBingoTileChest>().Any()));

				// The player taps each called number of the card until the round is over.
				BingoTileView[] tiles = room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoTileView>();
				for (int i = 0; i < 900 && !roomIn("PostGame"); i++)
				{
					Engine.Run(1, 0.1f);
					foreach (BingoTileView tile in tiles)
					{
						int number = int.Parse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
						if (card != null && roomIn("RaceForBingo") && card.IsNumberCalled(number) && !card.IsTileDaubed(number))
							tile.HandleClick();
					}
				}

				Assert.True(roomIn("PostGame"));
				var result = Assert.Single(events.ChangeEvents.ToArray().OfType<CompleteBingoGameChangeEventMessage>());
				Assert.Equal(new[] { 1, 1 }, new[] { result.cardsPlayed, result.cardsBingoed });
			});
		}

		[Fact]
		public void The_room_takes_its_intro_tutorial_from_the_pathfinding_data_and_the_info_button_shows_the_pathfinding_intro()
		{
			InApp((events, appController, room) =>
			{
				var strings = new AppStringsMessage();
				strings.data["PATHFINDING:INTRO_TUTORIAL_BODY"] = "Lead the way";
				GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(events.gameContext, "AppStrings", CacheDataType.System, true);
				Push(events.gameContext, new[] { "AppStrings" }, strings);
				appController.GoToBingoRoom(kRoom);
				Engine.Run(10);

				room.BingoGameHUD.OnInfoButtonPressed();
				Engine.Run(3);

				Assert.Equal(kTutorial, room.GameModeIntroTutorialId);
				PathfindingIntroView intro = Assert.Single(UnityEngine.Object.FindObjectsOfType<PathfindingIntroView>());
				Assert.Equal(new[] { "Seven", "Lead the way" }, new[] { "Title", "Body" }.Select(path => intro.transform.Find(path).GetComponent<FontController>().text));
			});
		}
	}
}
