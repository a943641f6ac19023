/*
 * Sets up the app's game context models on top of the shared core loader. LoadModels runs
 * GameContextModelLoaderCore first. It then binds each app model to the controller under a string
 * key and a CacheDataType, and publishes many of the created objects through static factories,
 * locators, singletons and hook lists. Objects built here that need teardown are collected in
 * _disposableModels as they are made. CleanUpModels disposes that list in insertion order, resets
 * the mystery box factory and the recent-rewards registry, and ends with the core loader, which
 * exists only after LoadModels has run.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.MysteryBox;
using Belsavel.Game.Packages;
using Belsavel.Game.Packages.Criteria;
using Belsavel.Game.PowerUps;
using Belsavel.Game.RoomMastery;
using Belsavel.Game.Slots;
using Belsavel.Game.Social;
using Belsavel.Game.Tournament;
using Belsavel.Game.Items;
using Belsavel.Game.Pathfinding;
using Belsavel.Items;
using Belsavel.Currency;
using Belsavel.Social;
using Belsavel.Quests;
using Belsavel.Crafting;
using Belsavel.GlobalCraftQueue;
using Belsavel.ReplayEvent;
using Belsavel.RewardedVideoAds;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.BundlePacks;
using Belsavel.Ads;
using Belsavel.Core.Initialization;
using Belsavel.Core.ChangeEvents;
using Belsavel.Tutorials;

namespace Belsavel.Game
{
	/// <summary>
	/// App-level loader used through IGameContextModelLoader; it owns the core loader it creates
	/// and the list of objects it tears down.
	/// </summary>
	public class AppGameContextModelLoader : IGameContextModelLoader
	{
		/// <summary>
		/// Created in LoadModels and cleaned up last in CleanUpModels, so CleanUpModels expects
		/// LoadModels to have run first.
		/// </summary>
		private GameContextModelLoaderCore _coreLoader;
		/// <summary>
		/// Teardown list, filled in creation order during LoadModels. Models reached through
		/// GameContextModel&lt;,&gt;.Instance or Singleton&lt;&gt; are not added, so they are not
		/// disposed here. SlotsManager.Instance is the only Instance-style object placed on this
		/// list.
		/// </summary>
		private List<IDisposable> _disposableModels = new List<IDisposable>();
		
		#region IGameContextModelLoader implementation
		
		/// <summary>
		/// Order matters where one object is handed to another. contentPackages exists before its
		/// reporter, and currencyManager before both mystery box managers. The win pattern list
		/// comes before the collectible map, the playback manager before its BGM muter, and the
		/// game type and room lists before the pathfinding card generator. Several objects are
		/// published to their factories or locators before InitGameContextModel is called on them.
		/// </summary>
		public void LoadModels(GameContextController gameContextController)
		{
			// A new core loader is made on each call, and its models load before any app model
			// below.
			_coreLoader = new GameContextModelLoaderCore();
			_coreLoader.LoadModels(gameContextController);
			GameContextModel<InstalledBinaryListMessage, InstalledBinaryList>.Instance.InitGameContextModel(gameContextController,
			                                                                                                "InstalledBinaryList",
																											CacheDataType.System,
																											true);			
			// AppStrings is read again by the rewarded-video failure handler registered further
			// down, which calls StringForKey on each context update.
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(gameContextController,
			                                                                              "AppStrings",
			                                                                              CacheDataType.System,
			                                                                              true);
						
			// AppConstants supplies TicketsCurrencyId, which the high stakes HUD uses to look up
			// the player's ticket balance.
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(gameContextController,
			                                                                                  "AppConstants",
																								CacheDataType.System,
																								false);
			
			GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.InitGameContextModel(gameContextController, 
			                                                                                "UserInfo",
																							CacheDataType.User);

			// contentPackages is bound before the reporter is built from it. PackageManager
			// receives that reporter and a fresh DefaultPackageManagerAssistant. contentPackages
			// and the reporter join the teardown list, and are disposed in that order.
			AppContentPackages contentPackages = new AppContentPackages();
			contentPackages.InitGameContextModel(gameContextController,
			                                      "ContentPackages",
			                                      CacheDataType.System);
			AppCriteriaFilteredPackageReporter reporter = new AppCriteriaFilteredPackageReporter(contentPackages);
			PackageManager.Instance.RegisterPackageManagerAssistant(new DefaultPackageManagerAssistant());
			PackageManager.Instance.RegisterPackageReporter(reporter);
			_disposableModels.Add(contentPackages);
			_disposableModels.Add(reporter);
			
			//Bingo Games Related Stuff
			GameContextModel<GameDataMessage, BingoGameData>.Instance.InitGameContextModel(gameContextController,
			                                                                               "BingoGameData",
																							CacheDataType.User);
			
			GameContextModel<WorldListMessage, WorldManager>.Instance.InitGameContextModel(gameContextController,
			                                                                               "WorldList",
																						   CacheDataType.System);
			
			// RoomList and GameTypeList are read again at the very end of LoadModels by
			// PathfindingCardGenerator.Initialize.
			GameContextModel<RoomListMessage, RoomList>.Instance.InitGameContextModel(gameContextController,
			                                                                          "RoomList",
			                                                                          CacheDataType.System);
			
			GameContextModel<GameTypeListMessage, GameTypeList>.Instance.InitGameContextModel(gameContextController, 
			                                                                                  "GameTypeList",
																								CacheDataType.System);


			// This instance is also passed to the UserRoomCollectionMap constructor further down,
			// so it is set up before that point.
			GameContextModel<WinPatternListMessage, WinPatternList>.Instance.InitGameContextModel(gameContextController,
			                                                                                      "WinPatternList",
			                                                                                      CacheDataType.System);
			
			GameContextModel<WaitingTipListMessage, WaitingTipList>.Instance.InitGameContextModel(gameContextController,
			                                                                                      "WaitingTipList",
			                                                                                      CacheDataType.System);
			
			GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.InitGameContextModel(gameContextController,
			                                                                                                "SoundDefinitionList",
			                                                                                                CacheDataType.System);
						
			GameContextModel<LevelScheduleMessage, LevelScheduleManager>.Instance.InitGameContextModel(gameContextController, 
			                                                                                           "LevelSchedule", 
			                                                                                           CacheDataType.System);
			
			GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.InitGameContextModel(gameContextController, 
			                                                                                        "BundlePacksInfo",
			                                                                                        CacheDataType.System, 
			                                                                                        true);
			GameContextModel<UserBundlePackOfferCountListMessage, UserBundlePackOfferCountManager>.Instance.InitGameContextModel(gameContextController, "UserBundlePackOfferCountList", CacheDataType.User);
			// Runs only after BundlePacksInfo and the per-user offer counts are bound to the
			// context.
			BundlePacksManager.Instance.Initialize(new AppBundlePackStrategy());

			GameContextModel<VisitedRoomIdListMessage, VisitedRooms>.Instance.InitGameContextModel(gameContextController,
			                                                                                       "VisitedRoomIdList",
			                                                                                       CacheDataType.User);

			GameContextModel<VisitedTournamentGroupIdListMessage, VisitedTournamentGroups>.Instance.InitGameContextModel(gameContextController,
			                                                                                                             "VisitedTournamentGroupIdList",
			                                                                                                             CacheDataType.User);

			GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.InitGameContextModel(gameContextController,
			                                                                                              "BingoUserAchievements",
			                                                                                              CacheDataType.User);
			
			GameContextModel<PrefabPreloadMapMessage, PrefabPreloadInfoMap>.Instance.InitGameContextModel(gameContextController,
			                                                                                              "PrefabPreloadInfoMap",
			                                                                                              CacheDataType.System);

			GameContextModel<CardCapScheduleMessage, CardCapSchedule>.Instance.InitGameContextModel(gameContextController,
			                                                                                       "CardCapSchedule",
			                                                                                       CacheDataType.System);

			Singleton<TutorialManager>.Instance.InitGameContextModel(gameContextController);

			//Items
			AppItemList itemList = new AppItemList();
			// A single AppItemList answers ItemFactory lookups both as IItem and as IAppItem. Each
			// interface gets its own null object: NullAppItem.Instance.Item for IItem and
			// NullAppItem.Instance itself for IAppItem. The list is registered and queued for
			// disposal before it is bound to the Items key.
			ItemFactory.RegisterItemList<IItem>(itemList);
			ItemFactory.RegisterNullObject<IItem>(Belsavel.Game.Items.NullAppItem.Instance.Item);
			ItemFactory.RegisterItemList<Belsavel.Game.Items.IAppItem>(itemList);
			ItemFactory.RegisterNullObject<Belsavel.Game.Items.IAppItem>(Belsavel.Game.Items.NullAppItem.Instance);
			_disposableModels.Add(itemList);
			itemList.InitGameContextModel(gameContextController,
			                              "Items",
			                              CacheDataType.SDV);

			//SocialGiftItems
			SocialGiftItemList socialGiftItemList = new SocialGiftItemList();
			
			// The same NullAppItem.Instance also stands in for a missing ISocialGiftAppItem. As
			// with the item list, registration comes before the context binding.
			ItemFactory.RegisterItemList<ISocialGiftAppItem>(socialGiftItemList);
			ItemFactory.RegisterNullObject<ISocialGiftAppItem>(Belsavel.Game.Items.NullAppItem.Instance);
			_disposableModels.Add(socialGiftItemList);
			socialGiftItemList.InitGameContextModel(gameContextController,
			                                        "SocialGiftItemList",
			                                        CacheDataType.SDV);
			
			Singleton<AppUserItemManager>.Instance.InitGameContextModel(gameContextController);
			
			// Currency managers.
			var currencyManager = new CurrencyManager();
			// One CurrencyManager is bound to the context and published through
			// CurrencyManagerFactory. The same instance is also handed directly to both mystery
			// box managers below. The LegacyCurrencyManager set on its own factory is not added to
			// the teardown list.
			currencyManager.InitGameContextModel(gameContextController);
			CurrencyManagerFactory.SetCurrencyManager(currencyManager);
			_disposableModels.Add(currencyManager);
			LegacyCurrencyManagerFactory.SetCurrencyManager(new LegacyCurrencyManager());
			
			// PowerUpManager is bound to the context before it becomes RandomPowerUpGenerator's
			// default handler.
			Singleton<PowerUpManager>.Instance.InitGameContextModel(gameContextController);
			RandomPowerUpGenerator.DefaultPowerUpHandler = Singleton<PowerUpManager>.Instance;
			GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>.Instance.InitGameContextModel(gameContextController, 
			                                                                                                  "PowerUpPackagesLists",
			                                                                                                  CacheDataType.SDV);
						
			Singleton<CurrencyPackageManager>.Instance.InitGameContextModel(gameContextController);

			// initialize the special tiles.
			var specialTileManager = new SpecialTileManager();
			// Same pattern as the currency manager: bind to the context, publish through its
			// factory, queue for disposal.
			specialTileManager.InitGameContextModel(gameContextController);
			SpecialTileManagerFactory.SetManager(specialTileManager);
			_disposableModels.Add(specialTileManager);
			
			// initialize the mystery box scratchers
			MysteryBoxManager mysteryBoxManager = new MysteryBoxManager(MysteryBoxType.Scratcher,
			                                                            GameContextModel<IUserInfoMessage,
			                                                                UserInfo>.Instance,
			                                                            GameContextModel<ISharedConstants,
			                                                                SharedConstants>.Instance,
			                                                            currencyManager,
			                                                            Singleton<ChangeEventController>.Instance);
			// The scratcher and slots managers take identical dependencies. They differ only in
			// MysteryBoxType and in their User-cache keys, ScratcherData and SlotsData.
			mysteryBoxManager.InitGameContextModel(gameContextController, "ScratcherData", CacheDataType.User);

			// initialize the mystery box slots
			MysteryBoxManager slotsMysteryBoxManager = new MysteryBoxManager(MysteryBoxType.Slots,
			                                                            GameContextModel<IUserInfoMessage,
			                                                            	UserInfo>.Instance,
			                                                            GameContextModel<ISharedConstants,
			                                                            	SharedConstants>.Instance,
			                                                            currencyManager, 
			                                                            Singleton<ChangeEventController>.Instance);
			slotsMysteryBoxManager.InitGameContextModel(gameContextController, "SlotsData", CacheDataType.User);
			
			// Both managers are registered and disposed individually. CleanUpModels also calls
			// MysteryBoxManagerFactory.Dispose once the list loop has finished.
			MysteryBoxManagerFactory.RegisterManager(mysteryBoxManager);
			MysteryBoxManagerFactory.RegisterManager(slotsMysteryBoxManager);
			
			_disposableModels.Add(mysteryBoxManager);
			_disposableModels.Add(slotsMysteryBoxManager);
			
			SlotsManager.Instance.InitGameContextModel(gameContextController);
			_disposableModels.Add(SlotsManager.Instance);
			
			FreePowerUpManager free = new FreePowerUpManager();
			// The free power-up manager is only registered and queued for disposal; no context key
			// is bound for it here.
			FreePowerUpManagerFactory.RegisterManager(free);
			_disposableModels.Add(free);

			// The schedule is built from QuestManager before the QuestList and QuestProgress
			// models are bound further down.
			QuestBasedRoomMasterySchedule roomMastery = new QuestBasedRoomMasterySchedule(Singleton<QuestManager>.Instance);
			UserRoomMasteryMap userRoomMastery = new UserRoomMasteryMap();
			// The manager wraps the schedule and the user map, and is published before
			// userRoomMastery is bound to UserRoomMastery. The three are disposed in this order:
			// user map, schedule, manager.
			RoomMasteryManager roomMasteryManager = new RoomMasteryManager(roomMastery, userRoomMastery);
			RoomMasteryManagerFactory.SetRoomMasteryManager(roomMasteryManager);
			
			_disposableModels.Add(userRoomMastery);
			_disposableModels.Add(roomMastery);
			_disposableModels.Add(roomMasteryManager);
			
			userRoomMastery.InitGameContextModel(gameContextController,
			                                     "UserRoomMastery",
			                                     CacheDataType.User);
			
			CollectionRewardMap collectionRewardMap = new CollectionRewardMap();
			DailyBonusCollectionRewardMap dailyBonusCollectionRewardMap = new DailyBonusCollectionRewardMap();
			// The collectible map also receives the win pattern list model bound earlier in this
			// method.
			UserRoomCollectionMap collectibleMap = new UserRoomCollectionMap(25, 
				UserRoomCollectionConstants.kInitialCollectibleIds, 
				GameContextModel<WinPatternListMessage, WinPatternList>.Instance);
			
			CollectibleManager collectibleManager = new CollectibleManager(collectibleMap, 
				collectionRewardMap, 
				dailyBonusCollectionRewardMap);
			// The collectible manager is published before any of its maps is bound. Binding then
			// runs daily bonus rewards, collection rewards and the user collectibles, in that
			// order.
			CollectibleManagerFactory.SetManager(collectibleManager); // set collectible factory
			dailyBonusCollectionRewardMap.InitGameContextModel(gameContextController,
				"DailyBonusCollectionReward",
				CacheDataType.System);
			
			_disposableModels.Add(dailyBonusCollectionRewardMap);
			_disposableModels.Add(collectionRewardMap);
			_disposableModels.Add(collectibleMap);
			_disposableModels.Add(collectibleManager);
			
			// Uses the same BingoGameData key as the bingo game data model near the top, but with
			// CacheDataType.System rather than User.
			collectionRewardMap.InitGameContextModel(gameContextController,
				"BingoGameData",
				CacheDataType.System);
			
			collectibleMap.InitGameContextModel(gameContextController, 
			                                    "UserRoomCollectibles", 
			                                    CacheDataType.User);

			GameContextModel<DailyBonusScheduleMessage, DailyBonusManager>.Instance.InitGameContextModel(gameContextController,
			                                                                                             "DailyBonusSchedule",
			                                                                                             CacheDataType.System);

			GameContextModel<QuestListMessage, QuestList>.Instance.InitGameContextModel(gameContextController, 
				"Quests", CacheDataType.System);

			GameContextModel<QuestProgressMessage, QuestProgressDictionary>.Instance.InitGameContextModel(gameContextController,
				"QuestProgress", CacheDataType.User);

			var rewardAdConfig = new RewardedVideoAdsConfig();
			// The config is bound first, then published, then handed to the device playback
			// manager, so that manager holds the same instance the factory returns.
			rewardAdConfig.InitGameContextModel(gameContextController, "RewardedVideoAdsConfig", CacheDataType.System, true);
			RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(rewardAdConfig);
			_disposableModels.Add(rewardAdConfig);
			
			var rewardAdViews = new RewardedVideoAdsUserViews();
			rewardAdViews.InitGameContextModel(gameContextController, "RewardedVideoAdsUserViews", CacheDataType.User, true);
			RewardedVideoAdsUserViewsFactory.SetRewardedVideoAdsUserViews(rewardAdViews);
			_disposableModels.Add(rewardAdViews);
			// Registers the app's currency reward manager under the CURRENCY_REWARD slot.
			RewardedVideoAdsRewardsManagerFactory.SetRewardedVideoAdsRewardsManager(RewardedVideoAdsRewardsManagerFactory.CURRENCY_REWARD, new Belsavel.Game.RewardedVideoAds.AppRewardedVideoAdsCurrencyRewardManager());
			// On devices without rewarded video support this is null, and
			// EditorRewardedAdsPlaybackManager is registered instead. The factory therefore gets a
			// non-null playback manager either way.
			var fyberPlaybackManager = DeviceUtils.Instance.SupportsRewardedVideoAds ? new FyberRewardedAdsPlaybackManager(rewardAdConfig) : null;
			RewardedVideoAdsPlaybackManagerFactory.SetRewardedVideoAdsPlaybackManager(fyberPlaybackManager != null ? (IRewardedVideoAdsPlaybackManager)fyberPlaybackManager : new EditorRewardedAdsPlaybackManager());
			// The texts of its failure dialog are the app's strings, which come with the game context.
			if (fyberPlaybackManager != null)
			{
				// Subscribed only when the device manager exists. The handler ignores updatedKeys
				// and rereads the header and both messages on every context update.
				GameContextController.OnGameContextUpdated += (updatedKeys) =>
				{
					fyberPlaybackManager.failedMessageDialogHeader = AppSharedStrings.GeneralErrorMessageHeader;
					fyberPlaybackManager.failedMessageDialogMessage = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:ERROR_MESSAGE");
					fyberPlaybackManager.sdkFailedMessageDialogMessage = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:SDK_FAILED");
				};
			}
			// The muter is built from whatever the factory now returns, so it has to follow
			// SetRewardedVideoAdsPlaybackManager above. It is disposed with the rest of the list.
			_disposableModels.Add(new RewardedVideoAdsBGMMuter(RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager()));
			// The app reward factory wraps a fresh base RewardFactory and becomes the factory that
			// RewardFactoryManager hands out.
			Belsavel.Rewards.RewardFactoryManager.SetFactory(new Belsavel.Game.Rewards.AppRewardFactory(new Belsavel.Rewards.RewardFactory()));
			
			GameContextModel<FacebookFriendPlayingGameDictionaryMessage, FacebookFriendsPlayingGame>.Instance.InitGameContextModel(gameContextController, 
			                                                                                                                       "FacebookFriendsPlayingGame",
			                                                                                                                       CacheDataType.System, 
			                                                                                                                       true);

			AppFriendProfileDataList.Instance.InitGameContextModel(gameContextController,
			                                                       "AppFacebookFriendData",
			                                                       CacheDataType.User);
			
			GameContextModel<NewsMessage, News>.Instance.InitGameContextModel(gameContextController,
			                                                                  "News",
			                                                                  CacheDataType.System,
			                                                                  true);

			GameContextModel<PromotionAdsMessage, PromotionAds>.Instance.InitGameContextModel(gameContextController,
			                                                                                  "PromotionAds",
			                                                                                  CacheDataType.System,
			                                                                                  true);

			var fbGiftingModelChangeEventFactory = new AppFBGiftingModelChangeEventFactory();
			// The gifting model singleton gets the app's change event factory; nothing is bound to
			// the context for it here.
			Singleton<FBGiftingModel>.Instance.changeEventFactory = (fbGiftingModelChangeEventFactory);
			
			var requestManager = new AppRequestManager();
			// Bound to the AppRequestUserInfo key before being published and queued for disposal.
			requestManager.InitGameContextModel(gameContextController, 
				"AppRequestUserInfo", 
				CacheDataType.User);
			AppRequestManagerFactory.SetManager(requestManager);
			_disposableModels.Add(requestManager);

			var tourneyRewardMap = new UserTournamentRewardMap();
			// Regular tournaments use three maps: per-user rewards, per-user rooms and shared
			// tournament data. The flash counterparts pass updateBeforeCacheNameIdChanged: true,
			// which the regular maps do not.
			tourneyRewardMap.InitGameContextModel(gameContextController, 
				"UserTournamentRewardData", 
				CacheDataType.User);
			_disposableModels.Add(tourneyRewardMap);

			var flashTourneyRewardMap = new UserFlashTournamentRewardMap();
			flashTourneyRewardMap.InitGameContextModel(gameContextController, 
				"UserFlashTournamentRewardData", 
				CacheDataType.User, 
				updateBeforeCacheNameIdChanged: true);
			_disposableModels.Add(flashTourneyRewardMap);

			var userTourneyRoomMap = new UserTournamentRoomMap();
			userTourneyRoomMap.InitGameContextModel(gameContextController, 
				"UserTournamentData", 
				CacheDataType.User);
			_disposableModels.Add(userTourneyRoomMap);
			
			var tournamentDataMap = new TournamentRoomDataMap();
			tournamentDataMap.InitGameContextModel(gameContextController, 
				"TournamentData", 
				CacheDataType.System);
			_disposableModels.Add(tournamentDataMap);
			
			var flashTournamentDataMap = new UserFlashTournamentDataMap();
			flashTournamentDataMap.InitGameContextModel(gameContextController, 
				"UserFlashTournamentData", 
				CacheDataType.User, 
				updateBeforeCacheNameIdChanged: true);
			_disposableModels.Add(flashTournamentDataMap);

			var tournamentLeaderboardDataMap = new TournamentLeaderboardManager();
			// Each leaderboard manager is published through its locator before its data is bound,
			// then queued for disposal.
			TournamentLeaderboardManagerLocator.SetManager(tournamentLeaderboardDataMap);
			tournamentLeaderboardDataMap.InitGameContextModel(gameContextController, 
				"TournamentLeaderboards", 
				CacheDataType.User);
			_disposableModels.Add(tournamentLeaderboardDataMap);

			var tournamentLeaderboardFlashDataMap = new FlashTournamentLeaderboardManager();
			FlashTournamentLeaderboardManagerLocator.SetManager(tournamentLeaderboardFlashDataMap);
			tournamentLeaderboardFlashDataMap.InitGameContextModel(gameContextController, 
				"UserFlashTournamentLeaderboardData", 
				CacheDataType.User, 
				updateBeforeCacheNameIdChanged: true);
			_disposableModels.Add(tournamentLeaderboardFlashDataMap);

			// The regular manager composes the three regular maps built above and is not placed on
			// the teardown list.
			var tournamentManager = new TournamentManager(tournamentDataMap, userTourneyRoomMap, tourneyRewardMap);
			TournamentManagerFactory.SetManager(tournamentManager);

			// The flash manager gets the flash data and reward maps, with null as its third
			// argument. It is then set on both factories below.
			var flashTournamentManager = new FlashTournamentManager(flashTournamentDataMap, flashTourneyRewardMap, null);
			// The regular factory holds both managers and routes each call to the one that owns its
			// room or tournament; only the flash factory holds the flash manager alone.
			TournamentManagerFactory.SetManager(flashTournamentManager);
			FlashTournamentManagerFactory.SetManager(flashTournamentManager);

			// The bracket expiry controller is only constructed and queued for disposal; no other
			// line here refers to it.
			var flashTourneyBracketExpireController = new FlashTournamentBracketExpiredController();
			_disposableModels.Add(flashTourneyBracketExpireController);

			var bingoEventList = new BingoEventList();
			// The event list is bound to a User key and then published as the limited-time events
			// list.
			bingoEventList.InitGameContextModel(gameContextController, "BingoEventList", CacheDataType.User);
			_disposableModels.Add(bingoEventList);
			
			LimitedTimeEventListFactory.SetEventsList(bingoEventList);
			// LimitedTimeEventManager is configured with a delegate around the change event
			// controller. The recent-rewards registry set up next is cleaned up in CleanUpModels.
			LimitedTimeEventManager.Instance.Configure(new BingoEventDelegate(ChangeEventController.Instance));
			BingoEventRecentRewardsRegistry.Init();
			
			LimitedTimeEventProgressDictionary.Instance.InitGameContextModel(gameContextController, 
			                                                                 "EventProgress",
			                                                                 CacheDataType.User);

			// The global events and King of the Hill are events of the same list, told apart by
			// the progress the server sends the player for them.
			GlobalEventProgressDictionary.Instance.InitGameContextModel(gameContextController, "GlobalEventProgress", CacheDataType.User);
			GlobalEventRewards.Instance.InitGameContextModel(gameContextController, "GlobalEventRewards", CacheDataType.System);
			GlobalEventLeaderboard.Instance.InitGameContextModel(gameContextController, "GlobalEventLeaderboard", CacheDataType.User);
			// Configured only after its three global event models are bound. King of the Hill
			// below follows the same order: models first, then the manager's delegate.
			GlobalEventManager.Instance.Configure(new GlobalEventDelegate());

			KingOfTheHillEventProgressDictionary.Instance.InitGameContextModel(gameContextController, "KingOfTheHillEventProgress", CacheDataType.User);
			KingOfTheHillBracketDictionary.Instance.InitGameContextModel(gameContextController, "KingOfTheHillBracketList", CacheDataType.User);
			KingOfTheHillLeaderboard.Instance.InitGameContextModel(gameContextController, "KingOfTheHillLeaderboard", CacheDataType.User);
			KingOfTheHillEventManager.Instance.Configure(new KingOfTheHillEventDelegate());

			ReplayEventProgressLeaderboard.Instance.InitGameContextModel(gameContextController, "ReplayEventProgressLeaderboard", CacheDataType.User);

			CraftList.Instance.InitGameContextModel(gameContextController, "Crafts", CacheDataType.System);
			GlobalCraftQueueList.Instance.InitGameContextModel(gameContextController, "GlobalCraftQueues", CacheDataType.System);
			UserGlobalCraftQueueList.Instance.InitGameContextModel(gameContextController, "UserGlobalCraftQueues", CacheDataType.User);
			// Called only for its effect, and the returned manager is discarded. It runs after
			// Crafts, GlobalCraftQueues and UserGlobalCraftQueues are bound.
			GlobalCraftQueueManagerFactory.GetGlobalCraftQueueManager();

			var pathfindingRoomDataList = new PathfindingRoomDataList();
			var pathfindinManager = new PathfindingManager(pathfindingRoomDataList);
			// The pathfinding manager is published, and its pre-game and intro-tutorial hooks
			// added, before its room list is bound to PathfindingRoomList.
			PathfindingManagerFactory.SetManager(pathfindinManager);
			BingoGame.PreGameSetupHooks.AddHook(new PathfindingPreGameSetupHook());
			BingoRoomController.IntroTutorialIdHooks.AddHook(new PathfindingIntroTutorialIdHook());
			
			pathfindingRoomDataList.InitGameContextModel(gameContextController, "PathfindingRoomList", CacheDataType.System);

			// Runs last and receives the GameTypeList and RoomList models bound near the start of
			// LoadModels.
			PathfindingCardGenerator.Initialize(GameContextModel<GameTypeListMessage, GameTypeList>.Instance,
			                                    GameContextModel<RoomListMessage, RoomList>.Instance);
		}
		
		/// <summary>
		/// Tears down in three stages. First the objects in _disposableModels, in the order they
		/// were added. Then the static mystery box factory and the recent-rewards registry. Last
		/// the core loader, which was also the first to load.
		/// </summary>
		public void CleanUpModels()
		{
			for (int i = 0; i < _disposableModels.Count; i++)
			{
				_disposableModels[i].Dispose();
			}
			
			MysteryBoxManagerFactory.Dispose ();
			BingoEventRecentRewardsRegistry.CleanUp();
			
			_coreLoader.CleanUpModels();
		}
		
		#endregion
	}
}
