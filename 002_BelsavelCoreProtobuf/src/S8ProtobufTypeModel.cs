#pragma warning disable 1591, 0612, 3021, 0168
namespace Belsavel.Core.Protobuf {
	using global::System;
	using global::System.Text;
    using global::System.Collections.Generic;
	#region S8ProtobufTypeModel
		public sealed partial class S8ProtobufTypeModel : global::ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// The CLR runs a static constructor at most once per application domain, before the first
		/// access to a static member or the creation of the first instance. It guards that run so
		/// concurrent first uses wait instead of racing. If any statement here throws, the type
		/// stays uninitialized and every later use of S8ProtobufTypeModel throws
		/// TypeInitializationException. One bad entry therefore disables the whole model, not just
		/// that type.
		/// </summary>
		static S8ProtobufTypeModel() {
			// 577 is the exact entry count: keys run from 0 through 576 inclusive, and 576 + 1 =
			// 577. Presizing lets every Add below complete without the dictionary having to grow.
			// Appending a type at key 577 would make 578 entries, one more than this capacity, so
			// the table would resize once during construction. Lookups would still work; only the
			// presizing would stop matching the count.
			knownTypes = new Dictionary<Type, int>(577);
			// Add throws ArgumentException when the same Type is added twice, so each type may
			// appear only once; a repeated typeof, for example after pasting an entry, stops the
			// constructor at that point. The int value is not checked. Two types given the same
			// number are both accepted without error, so keeping every number distinct is up to
			// whoever edits this list.
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.AppStringsMessage), 0);
			// Names start from global:: so that resolution begins at the root namespace. Without
			// it, a leading Belsavel written inside Belsavel.Core.Protobuf is looked up in
			// Belsavel.Core.Protobuf, then Belsavel.Core, then Belsavel, and a nested namespace or type
			// with a matching name could capture the reference.
			knownTypes.Add(typeof(global::Belsavel.CellBoard.CTAInfoMessage), 1);
			// Keys 0 to 17 are ordered by simple name, from AppStringsMessage to
			// UserScheduledItemGrantsPerScheduleMessage. The order is for readers only: a
			// Dictionary lookup depends on the Type used as the key, not on when it was added.
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyExchangeRateList), 2);
			knownTypes.Add(typeof(global::Belsavel.CurrencyShop.GrantsItemForIapMessage), 3);
			// ItemGrantScheduleMessage at key 4 and ItemGrantSchedulesMessage at key 5 differ by
			// one letter but are two distinct types, so each needs its own entry. Swapping the two
			// typeof expressions would still compile and would silently swap their numbers.
			knownTypes.Add(typeof(global::Belsavel.Items.ItemGrantScheduleMessage), 4);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemGrantSchedulesMessage), 5);
			// This wrapper sits in the global namespace, while AssetMetaInfoMessage at key 133 is
			// in Belsavel.Core. Namespace is part of a Type's identity, so two types with one simple
			// name in different namespaces each need their own entry and their own key.
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage), 6);
			// The level map at 7 and the friend map above share Belsavel.Levels with
			// LevelsLeaderboardFriendMessage and LevelsLeaderboardLevelMessage at 268 and 269. The
			// dictionary is keyed by the exact Type. Registering a container type therefore does
			// not register the type its name mentions, or the reverse, and each type that needs a
			// number has its own line.
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage), 7);
			// PrefabPreloadMapMessage lives in Belsavel.Core.Initialization, as do
			// PrefabPreloadInfoMessage at 312 and PreloadedPrefabEntryMessage at 313. typeof
			// resolves names at compile time. Moving any of these types to another namespace makes
			// its line here fail to build until the path is updated, rather than failing at run
			// time.
			knownTypes.Add(typeof(global::Belsavel.Core.Initialization.PrefabPreloadMapMessage), 8);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage), 9);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage), 10);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage), 11);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage), 12);
			// StoreProductTypeToMapMessage at 13 is in Belsavel.Shop, as are StoreProductMessage
			// at 403 and StoreProductListMessage at 464. Their keys are unrelated numbers, so no
			// key can be worked out from another entry's key; each has to be read from its own
			// line.
			knownTypes.Add(typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage), 13);
			knownTypes.Add(typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage), 14);
			// UserDefinedNodesMessage at 15 and UserDefinedNodeMessage at 437 differ only by the
			// plural s. Using one for the other still compiles, so when a key is checked, the full
			// type name on the line has to be compared, not just its start.
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage), 15);
			knownTypes.Add(typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage), 16);
			knownTypes.Add(typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage), 17);
			// The primitive-keyed map wrappers here and at keys 49 to 52 are declared in the
			// global namespace, which is why they carry no Belsavel prefix. global:: still anchors
			// them at the root.
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), 18);
			// Keys 18 to 59 hold the dictionary messages, ordered by simple name letter by letter.
			// IntToIntArrayDictionaryMessage at 34 comes before IntToIntDictionaryMessage at 35
			// because, at the first place the names differ, A sorts before D.
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage), 19);
			knownTypes.Add(typeof(global::AssetMetaInfoDictionaryMessage), 20);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage), 21);
			// CategorySlotDictionaryMessage at 22 and CategorySlotMessage at 151 have separate
			// keys. A lookup for one type's number cannot reach the other's through this table,
			// even though one name contains the other.
			knownTypes.Add(typeof(global::Belsavel.Market.CategorySlotDictionaryMessage), 22);
			knownTypes.Add(typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage), 23);
			knownTypes.Add(typeof(global::Belsavel.Crafting.CraftDictionaryMessage), 24);
			knownTypes.Add(typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage), 25);
			knownTypes.Add(typeof(global::Belsavel.Items.EntityDictionaryMessage), 26);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.ExpansionDictionaryMessage), 27);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage), 28);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage), 29);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage), 30);
			knownTypes.Add(typeof(global::Belsavel.Currency.IntToCostMessageDictionaryMessage), 31);
			// The run of Int-keyed dictionaries, keys 31 to 37, starts with
			// IntToCostMessageDictionaryMessage from Belsavel.Currency and goes on with types from
			// the global namespace. Namespace plays no part in this order; only the simple name
			// decides where each entry falls.
			knownTypes.Add(typeof(global::IntToDoubleDictionaryMessage), 32);
			knownTypes.Add(typeof(global::IntToFloatDictionaryMessage), 33);
			knownTypes.Add(typeof(global::IntToIntArrayDictionaryMessage), 34);
			knownTypes.Add(typeof(global::IntToIntDictionaryMessage), 35);
			knownTypes.Add(typeof(global::IntToStringArrayDictionaryMessage), 36);
			knownTypes.Add(typeof(global::IntToStringDictionaryMessage), 37);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemDictionaryMessage), 38);
			knownTypes.Add(typeof(global::Belsavel.Loot.ItemLootDictionaryMessage), 39);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage), 40);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelDataDictionaryMessage), 41);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelProgressDictionaryMessage), 42);
			knownTypes.Add(typeof(global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage), 43);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestDictionaryMessage), 44);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage), 45);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage), 46);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage), 47);
			knownTypes.Add(typeof(global::Belsavel.UserStat.SharedUserStatDictionaryMessage), 48);
			knownTypes.Add(typeof(global::StringToBoolDictionaryMessage), 49);
			knownTypes.Add(typeof(global::StringToFloatDictionaryMessage), 50);
			knownTypes.Add(typeof(global::StringToIntDictionaryMessage), 51);
			knownTypes.Add(typeof(global::StringToStringDictionaryMessage), 52);
			// Keys 53 to 59 are the User-prefixed dictionaries that close the group, still sorted
			// by simple name. UserActiveOrdersPerBoardDictionaryMessage at 53 precedes
			// UserExpansionDictionaryMessage at 54 because A sorts before E.
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage), 53);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserExpansionDictionaryMessage), 54);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage), 55);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserItemDictionaryMessage), 56);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage), 57);
			knownTypes.Add(typeof(global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage), 58);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage), 59);
			// Keys 60 to 92 are the list messages, again ordered by simple name, from
			// CellBoardItemListMessage to UserLootTrackingListMessage. CellBoardItemListMessage is
			// in Belsavel.Items while CellCraftQueueListMessage at 61 is in Belsavel.CellBoard;
			// the shared start of their names places them together, not their namespace.
			knownTypes.Add(typeof(global::Belsavel.Items.CellBoardItemListMessage), 60);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.CellCraftQueueListMessage), 61);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.DecorationNodeListMessage), 62);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage), 63);
			knownTypes.Add(typeof(global::Belsavel.UI.DisplayInfoHelpListMessage), 64);
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyListMessage), 65);
			knownTypes.Add(typeof(global::Belsavel.Gate.GateListMessage), 66);
			knownTypes.Add(typeof(global::Belsavel.Gate.GateProgressListMessage), 67);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage), 68);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage), 69);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage), 70);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemListMessage), 71);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemQuantityListMessage), 72);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage), 73);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage), 74);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage), 75);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage), 76);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage), 77);
			// LimitedTimeSpaceListMessage at 78 belongs to Belsavel.LimitedTimeSpaces, a different
			// namespace from the LimitedTimeEvents lists just above it. Only the spelling of the
			// simple names decides the order within this group.
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage), 78);
			// Keys 93 to 115 hold container messages from the Belsavel.Game namespaces: three
			// schedules, one per-level dictionary, then lists in alphabetical order.
			knownTypes.Add(typeof(global::Belsavel.Loot.LootDropListMessage), 79);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootEntryListMessage), 80);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootPoolListMessage), 81);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.PuzzleItemRewardListMessage), 82);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestListMessage), 83);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage), 84);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage), 85);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventListMessage), 86);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressListMessage), 87);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialListMessage), 88);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage), 89);
			knownTypes.Add(typeof(global::Belsavel.Currency.UserGameCurrencyCapListMessage), 90);
			knownTypes.Add(typeof(global::Belsavel.Currency.UserGameCurrencyListMessage), 91);
			knownTypes.Add(typeof(global::Belsavel.Loot.UserLootTrackingListMessage), 92);
			knownTypes.Add(typeof(global::Belsavel.Game.DailyBonusScheduleMessage), 93);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentCostScheduleMessage), 94);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage), 95);
			// PowerUpBehaviourPerLevelDictionaryMessage at 96 is the one dictionary in this block.
			// It sits with the other Belsavel.Game containers instead of among the dictionaries at
			// 18 to 59, even though its name ends the same way.
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage), 96);
			// AppFriendProfileListMessage is in Belsavel.Game.Social.Message, and
			// AppFriendProfileMessage at 467 shares that namespace. The gift change events at 465
			// and 468 use Belsavel.Game.Social.ChangeEvent, in the singular. Each typeof has to
			// match the exact spelling of the namespace it names.
			knownTypes.Add(typeof(global::Belsavel.Game.Social.Message.AppFriendProfileListMessage), 97);
			// AppItemListMessage is in Belsavel.Game.Items, but AppItemMessage at 469 is directly
			// in Belsavel.Game. A list and the type its name refers to need not share a namespace,
			// so each path has to be checked on its own.
			knownTypes.Add(typeof(global::Belsavel.Game.Items.AppItemListMessage), 98);
			knownTypes.Add(typeof(global::Belsavel.Game.AppUserItemListMessage), 99);
			knownTypes.Add(typeof(global::Belsavel.Game.BingoEvents.BingoEventListMessage), 100);
			knownTypes.Add(typeof(global::Belsavel.Game.Collectibles.CollectionRewardListMessage), 101);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage), 102);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingRoomListMessage), 103);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpListMessage), 104);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.PowerUpUseListMessage), 105);
			knownTypes.Add(typeof(global::Belsavel.Game.RoomListMessage), 106);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SpecialTileListMessage), 107);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage), 108);
			knownTypes.Add(typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage), 109);
			knownTypes.Add(typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage), 110);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.VisitedRoomIdListMessage), 111);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage), 112);
			knownTypes.Add(typeof(global::Belsavel.Game.Slots.WinningSymbolListMessage), 113);
			knownTypes.Add(typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage), 114);
			knownTypes.Add(typeof(global::Belsavel.Game.WorldListMessage), 115);
			// Keys 116 to 458 hold single messages and change events from outside Belsavel.Game,
			// mostly ordered by simple name whatever their namespace.
			// AcceptRequestChangeEventMessage from Belsavel.Social.ChangeEvents comes first, then
			// AddCellChangeEventMessage from Belsavel.Core.ChangeEvents.
			knownTypes.Add(typeof(global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage), 116);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.AddCellChangeEventMessage), 117);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage), 118);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage), 119);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage), 120);
			knownTypes.Add(typeof(global::Belsavel.Shop.AmazonMarketTransactionMessage), 121);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage), 122);
			knownTypes.Add(typeof(global::Belsavel.Core.Initialization.AppConfigFieldsMessage), 123);
			knownTypes.Add(typeof(global::Belsavel.Shop.AppleStoreTransactionMessage), 124);
			// ApplyChangesMessage at 125 and the other Belsavel.Core.API types are mixed in with
			// game data purely by name. The table has no separate range for requests, responses or
			// change events.
			knownTypes.Add(typeof(global::Belsavel.Core.API.ApplyChangesMessage), 125);
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestHistoryMessage), 126);
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestInfoGroupMessage), 127);
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestInfoMessage), 128);
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestLimitMessage), 129);
			knownTypes.Add(typeof(global::Belsavel.Social.AppRequestUserInfoMessage), 130);
			knownTypes.Add(typeof(global::Belsavel.Core.AppVersionsMessage), 131);
			knownTypes.Add(typeof(global::Belsavel.Core.AssetLODDeviceTierCacheMessage), 132);
			knownTypes.Add(typeof(global::Belsavel.Core.AssetMetaInfoMessage), 133);
			knownTypes.Add(typeof(global::Belsavel.Loot.BaseLootDropMessage), 134);
			knownTypes.Add(typeof(global::Belsavel.Items.BoardItemSummariesMessage), 135);
			knownTypes.Add(typeof(global::Belsavel.Items.BoardItemSummaryMessage), 136);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.BoardMessage), 137);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePackContentMessage), 138);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePackCriteriaMessage), 139);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage), 140);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePackMessage), 141);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.BundlePackNoticeMessage), 142);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.BundlePacksInfoMessage), 143);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage), 144);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage), 145);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage), 146);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage), 147);
			knownTypes.Add(typeof(global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage), 148);
			knownTypes.Add(typeof(global::Belsavel.Shop.CachedTransactionMessage), 149);
			knownTypes.Add(typeof(global::Belsavel.Core.API.CallResultMessage), 150);
			knownTypes.Add(typeof(global::Belsavel.Market.CategorySlotMessage), 151);
			knownTypes.Add(typeof(global::Belsavel.Market.CategorySubcategoryPairMessage), 152);
			knownTypes.Add(typeof(global::Belsavel.Items.CellBoardItemMessage), 153);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.CellChangeEventMessage), 154);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.CellCraftQueueMessage), 155);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.CellMessage), 156);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessage), 157);
			// ChangeEventMessageList ends in List rather than ListMessage. By name it therefore
			// sorts right after ChangeEventMessage at 157 in this run, not into the list groups at
			// 60 to 92 or 459 to 464.
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessageList), 158);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.CitizenMessage), 159);
			knownTypes.Add(typeof(global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage), 160);
			knownTypes.Add(typeof(global::Belsavel.CurrencyShop.CoinPackageMessage), 161);
			knownTypes.Add(typeof(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage), 162);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage), 163);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage), 164);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage), 165);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage), 166);
			knownTypes.Add(typeof(global::Belsavel.Core.ContentPackagesMessage), 167);
			knownTypes.Add(typeof(global::Belsavel.Currency.CostMessage), 168);
			knownTypes.Add(typeof(global::Belsavel.Crafting.CraftMessage), 169);
			knownTypes.Add(typeof(global::Belsavel.Crafting.CraftPartMessage), 170);
			knownTypes.Add(typeof(global::Belsavel.Crafting.CraftProductMessage), 171);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage), 172);
			// The Debug-named types at 173 to 175, like the Belsavel.Test types at 306 to 308, are
			// added with no conditional compilation around them. They get keys in every build.
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage), 173);
			knownTypes.Add(typeof(global::Belsavel.Core.API.DebugForceSDVUpdateMessage), 174);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage), 175);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.DecorationNodeMessage), 176);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage), 177);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage), 178);
			knownTypes.Add(typeof(global::DetailsViewMessage), 179);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage), 180);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage), 181);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage), 182);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.DisplayNoticeMessage), 183);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.DisplayNoticesMessage), 184);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage), 185);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage), 186);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage), 187);
			knownTypes.Add(typeof(global::Belsavel.Core.EditUsernameMessage), 188);
			knownTypes.Add(typeof(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage), 189);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage), 190);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage), 191);
			knownTypes.Add(typeof(global::Belsavel.Items.EntityMessage), 192);
			knownTypes.Add(typeof(global::Belsavel.Core.API.ErrorMessage), 193);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage), 194);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage), 195);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.ExpansionMessage), 196);
			knownTypes.Add(typeof(global::ExpirationViewMessage), 197);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage), 198);
			knownTypes.Add(typeof(global::Belsavel.Core.API.FacebookLoginMessage), 199);
			knownTypes.Add(typeof(global::Belsavel.Core.API.FacebookLogoutMessage), 200);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage), 201);
			knownTypes.Add(typeof(global::Belsavel.Core.API.FacebookUpdateGameFriendsMessage), 202);
			knownTypes.Add(typeof(global::Belsavel.Social.FacebookUserInfoMessage), 203);
			// The name order ignores letter case. FacebookUserInfoMessage at 203 comes before
			// FBLoginNoticeMessage at 204 because a sorts before b. An ordinal comparison would
			// put upper-case B ahead of lower-case a. ForeignUserInfoMessage at 211 before
			// FPSSampleMessage at 212 follows the same rule.
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.FBLoginNoticeMessage), 204);
			// FBXData here and ProtoProcessedSkinnedFBXData at 321 come from Belsavel.Core.Editor
			// and do not end in Message. They are registered like every other entry, because the
			// table puts no rule on type names.
			knownTypes.Add(typeof(global::Belsavel.Core.Editor.FBXData), 205);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage), 206);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage), 207);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage), 208);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage), 209);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage), 210);
			knownTypes.Add(typeof(global::Belsavel.Social.ForeignUserInfoMessage), 211);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage), 212);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.GameContextMessage), 213);
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyAmountGroupMessage), 214);
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyAmountMessage), 215);
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyExchangeRateMessage), 216);
			knownTypes.Add(typeof(global::Belsavel.Currency.GameCurrencyMessage), 217);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.GameSettingsMessage), 218);
			knownTypes.Add(typeof(global::Belsavel.Gate.GateMessage), 219);
			knownTypes.Add(typeof(global::Belsavel.Gate.GatePassOptionsMessage), 220);
			knownTypes.Add(typeof(global::Belsavel.Gate.GateProgressMessage), 221);
			knownTypes.Add(typeof(global::Belsavel.Core.API.GetGroupDataMessage), 222);
			knownTypes.Add(typeof(global::Belsavel.Core.API.GetLeaderboardMessage), 223);
			knownTypes.Add(typeof(global::Belsavel.Core.API.GetNewsMessage), 224);
			knownTypes.Add(typeof(global::Belsavel.Core.API.GetReplayEventLeaderboardMessage), 225);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.GiftMessage), 226);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage), 227);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage), 228);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage), 229);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage), 230);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage), 231);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage), 232);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage), 233);
			knownTypes.Add(typeof(global::Belsavel.Shop.GooglePlayTransactionMessage), 234);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage), 235);
			knownTypes.Add(typeof(global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage), 236);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.GroundBlockMessage), 237);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.GroundMessage), 238);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage), 239);
			knownTypes.Add(typeof(global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage), 240);
			knownTypes.Add(typeof(global::IllustrationViewMessage), 241);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage), 242);
			knownTypes.Add(typeof(global::IntArrayMessage), 243);
			knownTypes.Add(typeof(global::IntroViewMessage), 244);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemGrantsAtThresholdMessage), 245);
			knownTypes.Add(typeof(global::Belsavel.Loot.ItemLootMessage), 246);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemMessage), 247);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemPartMessage), 248);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemQuantityMessage), 249);
			knownTypes.Add(typeof(global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage), 250);
			knownTypes.Add(typeof(global::Belsavel.Core.ItemRequirementMessage), 251);
			knownTypes.Add(typeof(global::Belsavel.Items.ItemSummariesMessage), 252);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage), 253);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage), 254);
			// KingOfTheHill types come from Belsavel.LimitedTimeEvents.KingOfTheHill, from its
			// DisplayNotice sub-namespace at 255, 258 and 259, and from Belsavel.Core.API for
			// KingOfTheHillDethronementPollMessage at 256. Sorting by simple name interleaves
			// them, so a neighbouring line says nothing about the next line's namespace.
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage), 255);
			knownTypes.Add(typeof(global::Belsavel.Core.API.KingOfTheHillDethronementPollMessage), 256);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage), 257);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage), 258);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage), 259);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage), 260);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage), 261);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage), 262);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage), 263);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage), 264);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelDataMessage), 265);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelProgressMessage), 266);
			knownTypes.Add(typeof(global::Belsavel.Core.LevelScheduleMessage), 267);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMessage), 268);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMessage), 269);
			knownTypes.Add(typeof(global::Belsavel.Levels.LevelsLeaderboardMessage), 270);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage), 271);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage), 272);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage), 273);
			knownTypes.Add(typeof(global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage), 274);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage), 275);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage), 276);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage), 277);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage), 278);
			knownTypes.Add(typeof(global::Belsavel.Core.API.LoginMessage), 279);
			knownTypes.Add(typeof(global::Belsavel.Core.API.LoginResponseMessage), 280);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage), 281);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.LootChangeEventMessage), 282);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootDropItemRewardMessage), 283);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootDropKeyRewardMessage), 284);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootEntryMessage), 285);
			knownTypes.Add(typeof(global::Belsavel.Loot.LootPoolMessage), 286);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.MandatoryNoticeMessage), 287);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage), 288);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage), 289);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.NewsMessage), 290);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage), 291);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.NotificationSettingsMessage), 292);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage), 293);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage), 294);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage), 295);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage), 296);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage), 297);
			knownTypes.Add(typeof(global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage), 298);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.OrderDiscardComponentMessage), 299);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage), 300);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.OrderMessage), 301);
			knownTypes.Add(typeof(global::Belsavel.Energy.OutOfEnergyPromotionMessage), 302);
			knownTypes.Add(typeof(global::Belsavel.Core.PackageMessage), 303);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage), 304);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage), 305);
			knownTypes.Add(typeof(global::Belsavel.Test.PerformanceTestMessage), 306);
			knownTypes.Add(typeof(global::Belsavel.Test.PerformanceTestResultsMessage), 307);
			// ObjectLoggerResultsMessage at 308 follows PerformanceTestResultsMessage at 307
			// instead of sitting among the O names, so the name order in this run has exceptions.
			// A lookup does not depend on order, but anyone scanning alphabetically for a type
			// should search the whole list.
			knownTypes.Add(typeof(global::Belsavel.Test.ObjectLoggerResultsMessage), 308);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage), 309);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage), 310);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage), 311);
			knownTypes.Add(typeof(global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage), 312);
			knownTypes.Add(typeof(global::Belsavel.Core.Initialization.PreloadedPrefabEntryMessage), 313);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdDialogItemMessage), 314);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdDialogMessage), 315);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdIconItemMessage), 316);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdIconMessage), 317);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage), 318);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), 319);
			knownTypes.Add(typeof(global::Belsavel.Ads.PromotionAdsMessage), 320);
			knownTypes.Add(typeof(global::Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData), 321);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage), 322);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.PuzzleItemRewardMessage), 323);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.PuzzleUserInfoMessage), 324);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage), 325);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestMessage), 326);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestProgressMessage), 327);
			knownTypes.Add(typeof(global::QuestRewardsMessage), 328);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage), 329);
			// QuestCriterionMessage at 330 also lies outside strict name order, after
			// QuestTaskChangeEventMessage at 329. The number a type gets is the one written on its
			// line. Moving the line to its sorted place keeps its key only if the number is moved
			// with it unchanged.
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestCriterionMessage), 330);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.QuestTaskMessage), 331);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage), 332);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage), 333);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage), 334);
			knownTypes.Add(typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage), 335);
			knownTypes.Add(typeof(global::Belsavel.Core.API.RealTimeCredentialResponseMessage), 336);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.ReceivedRequestMessage), 337);
			knownTypes.Add(typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage), 338);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage), 339);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage), 340);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage), 341);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage), 342);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventMessage), 343);
			// ReplayEvent types come from Belsavel.ReplayEvent, Belsavel.Core.ChangeEvents and,
			// for ReplayEventNoticeMessage at 344, Belsavel.Puzzle.DisplayNotice. Sorting by
			// simple name still brings them together at 339 to 350.
			knownTypes.Add(typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage), 344);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage), 345);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage), 346);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage), 347);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage), 348);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressMessage), 349);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage), 350);
			knownTypes.Add(typeof(global::Belsavel.Core.API.RequestMessage), 351);
			knownTypes.Add(typeof(global::Belsavel.Core.API.ResetUserMessage), 352);
			knownTypes.Add(typeof(global::Belsavel.Core.API.ResponseMessage), 353);
			knownTypes.Add(typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage), 354);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage), 355);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage), 356);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage), 357);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage), 358);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage), 359);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage), 360);
			knownTypes.Add(typeof(global::Belsavel.Items.RewardItemMessage), 361);
			knownTypes.Add(typeof(global::RewardViewMessage), 362);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.SaveEditedLevelDataMessage), 363);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.SaveWorldMessage), 364);
			knownTypes.Add(typeof(global::SelfDescribingProtobufMessage), 365);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage), 366);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage), 367);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage), 368);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage), 369);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage), 370);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage), 371);
			knownTypes.Add(typeof(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage), 372);
			knownTypes.Add(typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage), 373);
			knownTypes.Add(typeof(global::Belsavel.Core.API.SessionMessage), 374);
			knownTypes.Add(typeof(global::Belsavel.Core.API.SetDeviceTokenMessage), 375);
			knownTypes.Add(typeof(global::Belsavel.Core.AppConstants.SharedConstantsMessage), 376);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage), 377);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage), 378);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage), 379);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.SingleOrderSlotMessage), 380);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.SingleOrderTicketMessage), 381);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage), 382);
			// The Belsavel.Core.SocialSignOn messages at 383 to 392 are contiguous only because
			// their simple names all begin with Social. FacebookSignInParametersMessage at 201 and
			// UpdateSocialProfileMessage at 429 share that namespace but sit where their own names
			// sort.
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialLoginMessage), 383);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage), 384);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignInMessage), 385);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage), 386);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage), 387);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage), 388);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutMessage), 389);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage), 390);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), 391);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage), 392);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage), 393);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.SoundSettingsMessage), 394);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage), 395);
			knownTypes.Add(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage), 396);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage), 397);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage), 398);
			knownTypes.Add(typeof(global::Belsavel.Items.StorageItemMessage), 399);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage), 400);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage), 401);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage), 402);
			knownTypes.Add(typeof(global::Belsavel.Shop.StoreProductMessage), 403);
			knownTypes.Add(typeof(global::Belsavel.Shop.StoreTransactionResponseMessage), 404);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage), 405);
			knownTypes.Add(typeof(global::StringArrayMessage), 406);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage), 407);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.TileMessage), 408);
			knownTypes.Add(typeof(global::Belsavel.Puzzle.TileSlotMessage), 409);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage), 410);
			knownTypes.Add(typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage), 411);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionCellInfoMessage), 412);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage), 413);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage), 414);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage), 415);
			// TutorialActionMessage at 416 sorts between TutorialActionGameObjectInfoMessage and
			// TutorialActionPositionInfoMessage. At the first letter where the names differ, M
			// comes after G and before P, so being the shortest name does not put it first.
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionMessage), 416);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage), 417);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialActionStateInfoMessage), 418);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage), 419);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialMessage), 420);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage), 421);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage), 422);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.TutorialStepMessage), 423);
			knownTypes.Add(typeof(global::Belsavel.Levels.UnlockAllLevelsMessage), 424);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage), 425);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage), 426);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage), 427);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage), 428);
			knownTypes.Add(typeof(global::Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage), 429);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage), 430);
			knownTypes.Add(typeof(global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage), 431);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.UserBufferedOrdersMessage), 432);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.UserBundlePackMessage), 433);
			knownTypes.Add(typeof(global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage), 434);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserCellCraftQueueMessage), 435);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage), 436);
			knownTypes.Add(typeof(global::Belsavel.DecorationNodes.UserDefinedNodeMessage), 437);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserExpansionMessage), 438);
			knownTypes.Add(typeof(global::Belsavel.Currency.UserGameCurrencyCapMessage), 439);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage), 440);
			knownTypes.Add(typeof(global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage), 441);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.UserInfoMessage), 442);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.UserItemMessage), 443);
			knownTypes.Add(typeof(global::Belsavel.Loot.UserLootTrackingMessage), 444);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.UserProgressMessage), 445);
			knownTypes.Add(typeof(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage), 446);
			knownTypes.Add(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage), 447);
			knownTypes.Add(typeof(global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage), 448);
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.UserSettingsMessage), 449);
			knownTypes.Add(typeof(global::Belsavel.Tutorials.UserTutorialProgressMessage), 450);
			// Keys 465 to 563 are the single messages and change events from the Belsavel.Game
			// namespaces, alphabetical by simple name.
			knownTypes.Add(typeof(global::Belsavel.WorldEvent.UserWorldEventMessage), 451);
			knownTypes.Add(typeof(global::Belsavel.DisplayNotice.ValuePackNoticeMessage), 452);
			knownTypes.Add(typeof(global::Vector3Message), 453);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.WallDecorationMessage), 454);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.WallFeatureMessage), 455);
			knownTypes.Add(typeof(global::Belsavel.CellBoard.WallMessage), 456);
			knownTypes.Add(typeof(global::Belsavel.WorldEvent.WorldEventItemRewardMessage), 457);
			knownTypes.Add(typeof(global::Belsavel.WorldEvent.WorldEventMessage), 458);
			// Keys 459 to 464 are list messages placed after the single messages, not inside the
			// list group at 60 to 92, and sorted among themselves by name. Each number is written
			// on its line. Moving these types into the earlier group while keeping all keys
			// consecutive would change the key of every type from 60 upward.
			knownTypes.Add(typeof(global::Belsavel.Shop.CachedTransactionListMessage), 459);
			knownTypes.Add(typeof(global::Belsavel.Core.API.GetInstalledBinaryListMessage), 460);
			// GetInstalledBinaryListMessage in Belsavel.Core.API and InstalledBinaryListMessage in
			// Belsavel.Core.GameContext are separate types with keys 460 and 461. The Get prefix
			// is part of the simple name, which is why it sorts first.
			knownTypes.Add(typeof(global::Belsavel.Core.GameContext.InstalledBinaryListMessage), 461);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.OrderSlotListMessage), 462);
			knownTypes.Add(typeof(global::Belsavel.OrderBoard.OrderTicketListMessage), 463);
			knownTypes.Add(typeof(global::Belsavel.Shop.StoreProductListMessage), 464);
			// AppCollectGiftChangeEventMessage opens the Belsavel.Game block. It and
			// AppGiftCollectionMessage at 468 come from Belsavel.Game.Social.ChangeEvent, while
			// most Game change events below use Belsavel.Game.ChangeEvents in the plural.
			knownTypes.Add(typeof(global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage), 465);
			knownTypes.Add(typeof(global::Belsavel.Game.AppConstantsMessage), 466);
			knownTypes.Add(typeof(global::Belsavel.Game.Social.Message.AppFriendProfileMessage), 467);
			knownTypes.Add(typeof(global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage), 468);
			knownTypes.Add(typeof(global::Belsavel.Game.AppItemMessage), 469);
			knownTypes.Add(typeof(global::Belsavel.Game.Rewards.AppRewardMessage), 470);
			knownTypes.Add(typeof(global::Belsavel.Game.AppUserInfoMessage), 471);
			knownTypes.Add(typeof(global::Belsavel.Game.AppUserItemAmountMessage), 472);
			knownTypes.Add(typeof(global::Belsavel.Game.BingoEvents.BingoEventMessage), 473);
			knownTypes.Add(typeof(global::Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage), 474);
			knownTypes.Add(typeof(global::Belsavel.Game.BingoEvents.BingoEventTaskMessage), 475);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.BingoUserAchievementsMessage), 476);
			knownTypes.Add(typeof(global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage), 477);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage), 478);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage), 479);
			// BuyPowerUpPackageChangeEventMessage lives under Belsavel.Game.PowerUp.ChangeEvents,
			// with the singular PowerUp. PowerUpMessage at 527 and the other power-up types are
			// under Belsavel.Game.PowerUps. Writing one spelling for the other names a different
			// namespace and will not compile.
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage), 480);
			knownTypes.Add(typeof(global::Belsavel.Game.CardCapScheduleMessage), 481);
			knownTypes.Add(typeof(global::Belsavel.Game.CardCostMessage), 482);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage), 483);
			knownTypes.Add(typeof(global::Belsavel.Game.CardsShownPerPageSettingsMessage), 484);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage), 485);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage), 486);
			knownTypes.Add(typeof(global::Belsavel.Game.Collectibles.CollectionRewardMessage), 487);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage), 488);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage), 489);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage), 490);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage), 491);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage), 492);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage), 493);
			// EnterFlashTournamentMessage at 494, the Generate and Get messages at 501 to 505,
			// SetTournamentUserNameMessage at 534 and UpdateFlashTournamentsMessage at 546 are all
			// in Belsavel.Game.API. They are spread through this block by name, like every other
			// Game type.
			knownTypes.Add(typeof(global::Belsavel.Game.API.EnterFlashTournamentMessage), 494);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage), 495);
			knownTypes.Add(typeof(global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage), 496);
			knownTypes.Add(typeof(global::Belsavel.Game.GameCardMessage), 497);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.GameDataMessage), 498);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage), 499);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.GameTypeMessage), 500);
			knownTypes.Add(typeof(global::Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage), 501);
			knownTypes.Add(typeof(global::Belsavel.Game.API.GenerateAndStartBingoGameMessage), 502);
			knownTypes.Add(typeof(global::Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage), 503);
			knownTypes.Add(typeof(global::Belsavel.Game.API.GetFlashTournamentLeaderboardMessage), 504);
			knownTypes.Add(typeof(global::Belsavel.Game.API.GetTournamentLeaderboardsMessage), 505);
			knownTypes.Add(typeof(global::Belsavel.Game.GroupedWinPatternsMessage), 506);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage), 507);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage), 508);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage), 509);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.MarkTournamentWinPatternsSeenChangeEventMessage), 510);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryBox.MysteryBoxDataMessage), 511);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage), 512);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryChest.MysteryChestPayoutMessage), 513);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage), 514);
			// The MysteryBox and MysteryChest types come from separate namespaces, and each keeps
			// its change event in a ChangeEvents sub-namespace. OpenChestsChangeEventMessage at
			// 515 and PlayMysteryBoxChangeEventMessage at 524 sort under their own simple names
			// rather than beside their namespace siblings.
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage), 515);
			// The PathfindingCard types at 516 to 520 sort by the word after PathfindingCard:
			// Character, then Message for the bare PathfindingCardMessage, then Preset, Target and
			// Tile. C comes before M and P, and Target comes before Tile because a sorts before i.
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage), 516);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardMessage), 517);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage), 518);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage), 519);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingCardTileMessage), 520);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage), 521);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.PathfindingRoomMessage), 522);
			knownTypes.Add(typeof(global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage), 523);
			knownTypes.Add(typeof(global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage), 524);
			knownTypes.Add(typeof(global::Belsavel.Game.PollingResponseMessage), 525);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage), 526);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpMessage), 527);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage), 528);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpPackageMessage), 529);
			knownTypes.Add(typeof(global::Belsavel.Game.PowerUps.PowerUpQuantityMessage), 530);
			// PowerUpUseMessage at 531 is in Belsavel.Game.Bingo, not Belsavel.Game.PowerUps like
			// the power-up types just before it. PowerUpUseListMessage at 105 is in Bingo as well.
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.PowerUpUseMessage), 531);
			knownTypes.Add(typeof(global::Belsavel.Game.RoomMessage), 532);
			knownTypes.Add(typeof(global::Belsavel.Game.RoomRewardMessage), 533);
			knownTypes.Add(typeof(global::Belsavel.Game.API.SetTournamentUserNameMessage), 534);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage), 535);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage), 536);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SoundDefinitionMessage), 537);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SpecialTileDistributionMessage), 538);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SpecialTileMessage), 539);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.TipStateMessage), 540);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentDataMessage), 541);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentGroupDataMessage), 542);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardMessage), 543);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentRoomDataMessage), 544);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage), 545);
			knownTypes.Add(typeof(global::Belsavel.Game.API.UpdateFlashTournamentsMessage), 546);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentDataMessage), 547);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage), 548);
			// UserFlashTournamentRewardMessage at 549 and UserTournamentRewardMessage at 555 have
			// list types named after them at 566 and 567, which are registered in the trailing
			// group instead of beside them. Each type has its own key and is looked up on its own.
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage), 549);
			knownTypes.Add(typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionMessage), 550);
			knownTypes.Add(typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage), 551);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentDataMessage), 552);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage), 553);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentMatchMessage), 554);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentRewardMessage), 555);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage), 556);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage), 557);
			knownTypes.Add(typeof(global::Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage), 558);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.WaitingTipMessage), 559);
			knownTypes.Add(typeof(global::Belsavel.Game.Slots.WinningSymbolMessage), 560);
			knownTypes.Add(typeof(global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage), 561);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.WinPatternMessage), 562);
			knownTypes.Add(typeof(global::Belsavel.Game.WorldMessage), 563);
			// Keys 564 to 569 are Belsavel.Game list messages placed after the Game single
			// messages and sorted among themselves, just as 459 to 464 trail the core singles. The
			// Game containers at 93 to 115 sit in an earlier group, so Game lists appear in two
			// separate ranges.
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.GameTypeListMessage), 564);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.SoundDefinitionListMessage), 565);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage), 566);
			knownTypes.Add(typeof(global::Belsavel.Game.Tournament.UserTournamentRewardListMessage), 567);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.WaitingTipListMessage), 568);
			knownTypes.Add(typeof(global::Belsavel.Game.Bingo.WinPatternListMessage), 569);
			// The last seven entries, keys 570 to 576, register types whose names lack the Message
			// suffix, such as WallOrientation and Direction, after every message type. They are
			// not in name order: Anchor comes last at 576.
			knownTypes.Add(typeof(global::Belsavel.CellBoard.WallOrientation), 570);
			knownTypes.Add(typeof(global::Belsavel.Core.Initialization.BuildEnvironment), 571);
			// ErrorMessage.ErrorType is a type nested inside ErrorMessage and is named through its
			// enclosing class. A nested type is a separate Type from its container, so the entry
			// for ErrorMessage at 193 does not cover it, and it needs this entry of its own.
			knownTypes.Add(typeof(global::Belsavel.Core.API.ErrorMessage.ErrorType), 572);
			// RewardItemMessage.ItemRewardType nests inside RewardItemMessage at 361 in the same
			// way. If the nested type were moved out of its class, this typeof path would stop
			// compiling until it was rewritten to the new location.
			knownTypes.Add(typeof(global::Belsavel.Items.RewardItemMessage.ItemRewardType), 573);
			knownTypes.Add(typeof(global::Belsavel.Core.AssetQuality), 574);
			knownTypes.Add(typeof(global::Belsavel.Core.Direction), 575);
			// Anchor takes the highest key, 576, which is the capacity passed to the constructor
			// minus one: 577 - 1 = 576. After this Add the constructor returns with all 577
			// entries in place, and nothing in this constructor removes or changes any of them
			// afterwards.
			knownTypes.Add(typeof(global::Belsavel.Core.Anchor), 576);
		}
	}
	#endregion
}
#pragma warning restore 1591, 0612, 3021
