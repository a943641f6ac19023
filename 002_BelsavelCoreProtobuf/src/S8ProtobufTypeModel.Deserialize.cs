/*
 * Picks the protobuf-net reader for one message type by number. The protected Deserialize override
 * receives an integer key, an existing instance or null, and a ProtoReader, and returns the object
 * read for that key. Keys 0 to 569 cast the instance to one concrete message type, which selects
 * the matching Read overload. Keys 570 to 576 pass the instance untyped to the _570 to _576
 * helpers. Every other key leaves the switch and returns null. Nothing is stored between calls,
 * and the only shared state is the numbering that ties each type to the key it is registered under
 * in the model.
 */
namespace Belsavel.Core.Protobuf {
    
    
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Reads one message whose type is picked by the numeric key. The key is the type's
        /// position in this model's key table, and the read runs against the given ProtoReader.
        /// Each key maps to exactly one message type. Renumbering or reordering the cases makes
        /// existing callers decode bytes as the wrong type, so a new type must take the next unused
        /// key (577 here) rather than fill in or shift existing ones. The keys form a run from 0 to
        /// 576 with no gaps.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
            // The switch covers the whole key range in one place. Any type added to the model
            // needs a case here whose key matches the one it was registered under elsewhere in the
            // model. If the two disagree, that type is decoded with another type's reader.
            switch (key) {
                // Keys 0 to 17 are standalone configuration and state messages. Their order is
                // part of the key contract, not alphabetical.
                case 0:
                    // The cast does two jobs. It picks which Read overload runs, because overloads
                    // bind on the static type. It also checks at run time that a value passed in
                    // as an existing instance really is the type for this key. A non-null value of
                    // another type throws InvalidCastException before any bytes are consumed. A
                    // null value passes the cast unchanged and goes to Read as null. Dropping the
                    // cast would not compile, or would bind to a different overload. Every typed
                    // case below follows this same pattern.
                    return Read(((global::Belsavel.Core.GameContext.AppStringsMessage)(value)), source);
                // Key 1 jumps from Belsavel.Core.GameContext to Belsavel.CellBoard with no
                // pattern. Within keys 0 to 17, neither the namespace nor the name decides a
                // type's position, so search for a type here by its full name rather than by
                // guessing a neighbouring key.
                case 1:
                    return Read(((global::Belsavel.CellBoard.CTAInfoMessage)(value)), source);
                case 2:
                    // GameCurrencyExchangeRateList ends in List rather than ListMessage, yet it
                    // sits in the standalone block, not among the list wrappers at 60 to 115. A
                    // name ending in List does not put a type in that range.
                    // GameCurrencyExchangeRateMessage, a separately named type, is at 216.
                    return Read(((global::Belsavel.Currency.GameCurrencyExchangeRateList)(value)), source);
                case 3:
                    return Read(((global::Belsavel.CurrencyShop.GrantsItemForIapMessage)(value)), source);
                case 4:
                    // ItemGrantScheduleMessage at 4 and ItemGrantSchedulesMessage at 5 differ only
                    // by the final s. A caller that passes 4 for bytes written as the plural has
                    // them parsed by the singular type's Read. The switch cannot notice this,
                    // because both keys are valid.
                    return Read(((global::Belsavel.Items.ItemGrantScheduleMessage)(value)), source);
                case 5:
                    return Read(((global::Belsavel.Items.ItemGrantSchedulesMessage)(value)), source);
                case 6:
                    // The map messages at 6 and 7 are separate from LevelsLeaderboardFriendMessage
                    // at 268, LevelsLeaderboardLevelMessage at 269 and LevelsLeaderboardMessage at
                    // 270, all in Belsavel.Levels. Reading a map key always yields the map type
                    // and never one of those three.
                    return Read(((global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage)(value)), source);
                case 7:
                    return Read(((global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage)(value)), source);
                case 8:
                    // PrefabPreloadMapMessage shares Belsavel.Core.Initialization with
                    // AppConfigFieldsMessage at 123, PrefabPreloadInfoMessage at 312 and
                    // PreloadedPrefabEntryMessage at 313. To change one of those related types,
                    // look up its key in the alphabetical block, not next to key 8.
                    return Read(((global::Belsavel.Core.Initialization.PrefabPreloadMapMessage)(value)), source);
                case 9:
                    // Keys 9 to 11 are the first Belsavel.ReplayEvent types. The others are at 45,
                    // 84 to 87, 339, 342, 343, 345, 346, 348 to 350 and 446. The replay-event
                    // change events at 340, 341 and 347 live in Belsavel.Core.ChangeEvents
                    // instead, and the notice at 344 lives in Belsavel.Puzzle.DisplayNotice.
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage)(value)), source);
                case 10:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage)(value)), source);
                case 11:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage)(value)), source);
                case 12:
                    // SharedQuestProgressMapMessage at 12 and QuestProgressMessage at 327 are both
                    // in Belsavel.Core.GameContext, but their keys are unrelated. Key 12 returns
                    // the map type only.
                    return Read(((global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage)(value)), source);
                case 13:
                    // StoreProductTypeToMapMessage at 13 shares Belsavel.Shop with
                    // StoreProductMessage at 403 and StoreProductListMessage at 464. These are
                    // three keys in three different blocks for one group of names.
                    return Read(((global::Belsavel.Shop.StoreProductTypeToMapMessage)(value)), source);
                case 14:
                    // TrackingPreferenceMessage at 14 and TrackingPreferenceDetailsMessage at 411
                    // both come from Belsavel.Core.AppConstants, as does SharedConstantsMessage at
                    // 376. The longer name is a separate type with its own key, not a variant of
                    // this one.
                    return Read(((global::Belsavel.Core.AppConstants.TrackingPreferenceMessage)(value)), source);
                case 15:
                    // UserDefinedNodesMessage at 15 and UserDefinedNodeMessage at 437 also differ
                    // by one s. Both are in Belsavel.DecorationNodes, so neither the namespace nor
                    // the compiler will flag a caller that passes 437 for the plural.
                    return Read(((global::Belsavel.DecorationNodes.UserDefinedNodesMessage)(value)), source);
                case 16:
                    // Keys 16 and 17 sit apart from UserScheduledItemGrantPerThresholdMessage at
                    // 448 and ItemGrantsAtThresholdMessage at 245, all in Belsavel.Items. Grants
                    // and Grant, PerSchedule and PerThreshold are each their own spelling and
                    // their own type.
                    return Read(((global::Belsavel.Items.UserScheduledItemGrantsMessage)(value)), source);
                case 17:
                    // Key 17 closes the standalone block, and key 18 opens the dictionary
                    // wrappers. Only the numbers separate the two groups, so a new type takes 577
                    // even if it is a standalone configuration message.
                    return Read(((global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage)(value)), source);
                // Keys 18 to 59 are the dictionary-wrapper messages. Some of them, such as
                // AssetMetaInfoDictionaryMessage and the IntTo/StringTo maps, live in the global
                // namespace, hence the global:: prefix with no further namespace. Keep that prefix
                // so the cast cannot resolve to a type of the same name inside Belsavel.
                case 18:
                    // ActiveOrdersDictionaryMessage at 18 and
                    // UserActiveOrdersPerBoardDictionaryMessage at 53 are both in
                    // Belsavel.OrderBoard. They are two wrapper types under two keys, and key 18
                    // never yields the per-board dictionary.
                    return Read(((global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage)(value)), source);
                case 19:
                    // AppRequestInfoDictionaryMessage at 19 is apart from
                    // AppRequestInfoGroupMessage at 127 and AppRequestInfoMessage at 128, all in
                    // Belsavel.Social. Key 19 returns only the dictionary wrapper; the info and
                    // group types are read through their own keys.
                    return Read(((global::Belsavel.Social.AppRequestInfoDictionaryMessage)(value)), source);
                // Both dictionary and list wrappers are ordinary messages read through their own
                // Read overload. Reading a wrapper key yields the wrapper object, never a bare
                // dictionary or list.
                case 20:
                    // The global AssetMetaInfoDictionaryMessage at 20 shares its name stem with
                    // AssetMetaInfoMessage at 133, which is in Belsavel.Core, not the global
                    // namespace. A wrapper and the type named like it can live in different
                    // namespaces, so each cast needs its own prefix.
                    return Read(((global::AssetMetaInfoDictionaryMessage)(value)), source);
                case 21:
                    // BundlePacksDictionaryMessage uses the plural Packs. BundlePackMessage at 141
                    // uses the singular, and BundlePacksInfoMessage at 143 uses the plural again.
                    // Copy each spelling from the table rather than building it from a pattern.
                    return Read(((global::Belsavel.BundlePacks.BundlePacksDictionaryMessage)(value)), source);
                case 22:
                    return Read(((global::Belsavel.Market.CategorySlotDictionaryMessage)(value)), source);
                case 23:
                    // CoinPackageDictionaryMessage at 23 and CoinPackageMessage at 161 are in
                    // Belsavel.CurrencyShop. BuyCurrencyPackageChangeEventMessage at 477 is in
                    // Belsavel.Game.CurrencyShop.ChangeEvents. Both CurrencyShop namespaces appear
                    // in this switch, and they are different.
                    return Read(((global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage)(value)), source);
                case 24:
                    // CraftDictionaryMessage at 24 shares Belsavel.Crafting with CraftMessage,
                    // CraftPartMessage and CraftProductMessage at 169 to 171. Each of those four
                    // has its own key.
                    return Read(((global::Belsavel.Crafting.CraftDictionaryMessage)(value)), source);
                case 25:
                    return Read(((global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage)(value)), source);
                case 26:
                    // EntityDictionaryMessage at 26 and EntityMessage at 192 are in
                    // Belsavel.Items. They are not in Belsavel.EntityComponentSystem, which holds
                    // the component messages at 250 and 354.
                    return Read(((global::Belsavel.Items.EntityDictionaryMessage)(value)), source);
                case 27:
                    // ExpansionDictionaryMessage at 27 and UserExpansionDictionaryMessage at 54
                    // are separate wrappers. ExpansionMessage at 196 and UserExpansionMessage at
                    // 438 are separately keyed types. All four are in Belsavel.CellBoard, while
                    // the expansion change events at 118 and 209 are in
                    // Belsavel.CellBoard.ChangeEvents.
                    return Read(((global::Belsavel.CellBoard.ExpansionDictionaryMessage)(value)), source);
                case 28:
                    return Read(((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage)(value)), source);
                case 29:
                    // GlobalCraftQueueDictionaryMessage at 29 and
                    // UserGlobalCraftQueueDictionaryMessage at 55 sit apart from
                    // GlobalCraftQueueMessage at 227 and UserGlobalCraftQueueMessage at 440. The
                    // global craft change events at 191, 210, 402 and 426 are in
                    // Belsavel.GlobalCraftQueue itself, not in a ChangeEvents namespace.
                    return Read(((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage)(value)), source);
                case 30:
                    // GlobalEventRewardTierDictionaryMessage at 30 is in
                    // Belsavel.LimitedTimeEvents.GlobalEvents, the same namespace as the
                    // GlobalEvent lists at 68 to 70 and the single GlobalEvent types at 228 to
                    // 233.
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage)(value)), source);
                case 31:
                    // IntToCostMessageDictionaryMessage is the only IntTo map that is not global.
                    // It lives in Belsavel.Currency, beside CostMessage at 168. The bare global::
                    // prefix of the IntTo maps at 32 to 37 does not apply to this key.
                    return Read(((global::Belsavel.Currency.IntToCostMessageDictionaryMessage)(value)), source);
                case 32:
                    // Keys 32 to 37 are the global IntTo maps, sorted by full name: Double, Float,
                    // IntArray, Int, StringArray, String. The array-valued maps at 34 and 36 are
                    // different keys from IntArrayMessage at 243 and StringArrayMessage at 406,
                    // which are also global.
                    return Read(((global::IntToDoubleDictionaryMessage)(value)), source);
                case 33:
                    return Read(((global::IntToFloatDictionaryMessage)(value)), source);
                case 34:
                    return Read(((global::IntToIntArrayDictionaryMessage)(value)), source);
                case 35:
                    return Read(((global::IntToIntDictionaryMessage)(value)), source);
                case 36:
                    return Read(((global::IntToStringArrayDictionaryMessage)(value)), source);
                case 37:
                    return Read(((global::IntToStringDictionaryMessage)(value)), source);
                case 38:
                    // ItemDictionaryMessage at 38 and ItemListMessage at 71 are two different
                    // wrappers in Belsavel.Items. Pick the key for the wrapper the bytes were
                    // written as, because this switch cannot read one as the other.
                    return Read(((global::Belsavel.Items.ItemDictionaryMessage)(value)), source);
                case 39:
                    // ItemLootDictionaryMessage at 39 and ItemLootMessage at 246 are in
                    // Belsavel.Loot, while most Item names are in Belsavel.Items. The word Item in
                    // a name does not fix the namespace.
                    return Read(((global::Belsavel.Loot.ItemLootDictionaryMessage)(value)), source);
                case 40:
                    // KingOfTheHillLeaderboardRewardDictionaryMessage at 40 is the only
                    // KingOfTheHill dictionary. The KingOfTheHill lists are at 73 to 75 and the
                    // single types at 253 to 264.
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage)(value)), source);
                case 41:
                    // LevelDataDictionaryMessage at 41 and LevelProgressDictionaryMessage at 42
                    // share their names with LevelDataMessage at 265 and LevelProgressMessage at
                    // 266, all in Belsavel.Levels. LevelScheduleMessage at 267 is in Belsavel.Core
                    // instead.
                    return Read(((global::Belsavel.Levels.LevelDataDictionaryMessage)(value)), source);
                case 42:
                    return Read(((global::Belsavel.Levels.LevelProgressDictionaryMessage)(value)), source);
                case 43:
                    // OutOfEnergyPromotionDictionaryMessage at 43 and OutOfEnergyPromotionMessage
                    // at 302 are the only Belsavel.Energy types in this switch.
                    // InfiniteEnergyChangeEventMessage at 242 is in Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage)(value)), source);
                case 44:
                    // Quests have three separately keyed types: QuestDictionaryMessage at 44,
                    // QuestListMessage at 83 and QuestMessage at 326. Pass the key for the exact
                    // type that was written. Key 44 never produces the list or the single type.
                    return Read(((global::Belsavel.Core.GameContext.QuestDictionaryMessage)(value)), source);
                case 45:
                    // ReplayEventRewardTierDictionaryMessage at 45 has a name built like
                    // GlobalEventRewardTierDictionaryMessage at 30. The two differ in namespace
                    // and key, and one cannot stand in for the other.
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage)(value)), source);
                case 46:
                    // Keys 46 and 47 are the two RewardedVideoAds dictionaries.
                    // RewardedVideoAdsRewardPlacementToSequenceMessage at 357 and
                    // RewardedVideoAdsRewardSequenceMessage at 359 are separate types with
                    // separate keys.
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage)(value)), source);
                case 47:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage)(value)), source);
                case 48:
                    // SharedUserStatDictionaryMessage at 48 and UserStatSubkeyDictionaryMessage at
                    // 58 are the only Belsavel.UserStat types in this switch. Both are dictionary
                    // wrappers.
                    return Read(((global::Belsavel.UserStat.SharedUserStatDictionaryMessage)(value)), source);
                case 49:
                    // Keys 49 to 52 are the global StringTo maps, in the order Bool, Float, Int,
                    // String. Like the global IntTo maps, their casts take the bare global::
                    // prefix.
                    return Read(((global::StringToBoolDictionaryMessage)(value)), source);
                case 50:
                    return Read(((global::StringToFloatDictionaryMessage)(value)), source);
                case 51:
                    return Read(((global::StringToIntDictionaryMessage)(value)), source);
                case 52:
                    return Read(((global::StringToStringDictionaryMessage)(value)), source);
                case 53:
                    // Keys 53 to 59 are the User dictionaries, each from its own namespace. Across
                    // 18 to 59 the order follows the type name without its namespace, which is why
                    // Belsavel.OrderBoard at 53 sits next to Belsavel.CellBoard at 54.
                    return Read(((global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage)(value)), source);
                case 54:
                    return Read(((global::Belsavel.CellBoard.UserExpansionDictionaryMessage)(value)), source);
                case 55:
                    return Read(((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage)(value)), source);
                case 56:
                    // UserItemDictionaryMessage at 56 and UserItemMessage at 443 are in
                    // Belsavel.CellBoard, not Belsavel.Items. AppUserItemListMessage at 99 and
                    // AppUserItemAmountMessage at 472 are in Belsavel.Game. Similar names across
                    // namespaces are separate types with separate keys.
                    return Read(((global::Belsavel.CellBoard.UserItemDictionaryMessage)(value)), source);
                case 57:
                    return Read(((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage)(value)), source);
                case 58:
                    return Read(((global::Belsavel.UserStat.UserStatSubkeyDictionaryMessage)(value)), source);
                case 59:
                    // Key 59 is the last dictionary wrapper. UserTutorialProgressMessage, the type
                    // with the singular name, is at 450 in the same Belsavel.Tutorials namespace.
                    return Read(((global::Belsavel.Tutorials.UserTutorialProgressDictionaryMessage)(value)), source);
                // Keys 60 to 115 are the list-wrapper messages. Code that needs a single element
                // rather than the wrapper must use the element's own key further down, for example
                // 247 for ItemMessage instead of 71 for ItemListMessage.
                case 60:
                    // CellBoardItemListMessage at 60 is in Belsavel.Items, like
                    // CellBoardItemMessage at 153, even though both names start with CellBoard.
                    // The Belsavel.CellBoard namespace holds other types, such as CellMessage at
                    // 156.
                    return Read(((global::Belsavel.Items.CellBoardItemListMessage)(value)), source);
                case 61:
                    // CellCraftQueueListMessage at 61 and CellCraftQueueMessage at 155 are in
                    // Belsavel.CellBoard. So are UserCellCraftQueueMessage at 435,
                    // UserCellCraftQueueStateMessage at 436 and the cell craft queue change events
                    // at 190, 207, 401 and 425.
                    return Read(((global::Belsavel.CellBoard.CellCraftQueueListMessage)(value)), source);
                case 62:
                    // The decoration node lists at 62 and 63 share their names with
                    // DecorationNodeMessage at 176 and DecorationNodeTypeMessage at 178.
                    // DecorationNodeTypeEntryMessage at 177 has no list wrapper key.
                    return Read(((global::Belsavel.DecorationNodes.DecorationNodeListMessage)(value)), source);
                case 63:
                    return Read(((global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage)(value)), source);
                case 64:
                    // DisplayInfoHelpListMessage at 64 is in Belsavel.UI.
                    // ReplayEventDisplayInfoHelpListMessage at 84 is a different type in
                    // Belsavel.ReplayEvent, and the two keys are not interchangeable.
                    return Read(((global::Belsavel.UI.DisplayInfoHelpListMessage)(value)), source);
                case 65:
                    // The currency lists are at 65, 90 and 91. Their single-named types are
                    // GameCurrencyMessage at 217 and UserGameCurrencyCapMessage at 439. No
                    // UserGameCurrencyMessage case exists in this switch.
                    return Read(((global::Belsavel.Currency.GameCurrencyListMessage)(value)), source);
                case 66:
                    // GateListMessage at 66 and GateProgressListMessage at 67 share their names
                    // with GateMessage at 219 and GateProgressMessage at 221, with
                    // GatePassOptionsMessage at 220 between them. The gate change events at 304
                    // and 334 are in Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.Gate.GateListMessage)(value)), source);
                case 67:
                    return Read(((global::Belsavel.Gate.GateProgressListMessage)(value)), source);
                case 68:
                    // Keys 68 to 70 are the GlobalEvent lists. Their single-named types are at 230
                    // for teams, 231 for users and 232 for progress. GlobalEventLeaderboardMessage
                    // at 229 is a further separate type.
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage)(value)), source);
                case 69:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage)(value)), source);
                case 70:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage)(value)), source);
                case 71:
                    return Read(((global::Belsavel.Items.ItemListMessage)(value)), source);
                case 72:
                    // ItemQuantityListMessage at 72 and ItemQuantityMessage at 249 are in
                    // Belsavel.Items. PowerUpQuantityMessage at 530 is a distinct quantity type in
                    // Belsavel.Game.PowerUps.
                    return Read(((global::Belsavel.Items.ItemQuantityListMessage)(value)), source);
                case 73:
                    // Keys 73 to 75 are the KingOfTheHill lists. By name they match
                    // KingOfTheHillBracketMessage at 253, KingOfTheHillEventProgressMessage at 260
                    // and KingOfTheHillLeaderboardUserMessage at 263.
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage)(value)), source);
                case 74:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage)(value)), source);
                case 75:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage)(value)), source);
                case 76:
                    // Keys 76 to 78 are the limited-time lists. LimitedTimeSpaceListMessage at 78
                    // is in Belsavel.LimitedTimeSpaces, a sibling of Belsavel.LimitedTimeEvents,
                    // and its single-named type LimitedTimeSpaceMessage is at 274.
                    return Read(((global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage)(value)), source);
                case 77:
                    return Read(((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage)(value)), source);
                case 78:
                    return Read(((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage)(value)), source);
                case 79:
                    // LootDropListMessage at 79 has no LootDropMessage case. The drop types with
                    // keys are BaseLootDropMessage at 134, LootDropItemRewardMessage at 283 and
                    // LootDropKeyRewardMessage at 284. LootEntryListMessage and
                    // LootPoolListMessage at 80 and 81 match LootEntryMessage at 285 and
                    // LootPoolMessage at 286.
                    return Read(((global::Belsavel.Loot.LootDropListMessage)(value)), source);
                case 80:
                    return Read(((global::Belsavel.Loot.LootEntryListMessage)(value)), source);
                case 81:
                    return Read(((global::Belsavel.Loot.LootPoolListMessage)(value)), source);
                case 82:
                    // PuzzleItemRewardListMessage at 82 and PuzzleItemRewardMessage at 323 are in
                    // Belsavel.Puzzle. PuzzleHintsChangeEventMessage at 322 is in
                    // Belsavel.Core.ChangeEvents, and PuzzleUserInfoMessage at 324 is in
                    // Belsavel.Core.GameContext.
                    return Read(((global::Belsavel.Puzzle.PuzzleItemRewardListMessage)(value)), source);
                case 83:
                    return Read(((global::Belsavel.Core.GameContext.QuestListMessage)(value)), source);
                case 84:
                    // Keys 84 to 87 are the replay-event lists. By name, 85 matches
                    // ReplayEventLeaderboardUserMessage at 342, 86 matches ReplayEventMessage at
                    // 343 and 87 matches ReplayEventProgressMessage at 349.
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage)(value)), source);
                case 85:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage)(value)), source);
                case 86:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventListMessage)(value)), source);
                case 87:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventProgressListMessage)(value)), source);
                case 88:
                    // TutorialListMessage at 88 is the only Tutorials list. The single
                    // Belsavel.Tutorials types run from 412 to 423, and
                    // UserTutorialProgressMessage is at 450.
                    return Read(((global::Belsavel.Tutorials.TutorialListMessage)(value)), source);
                case 89:
                    // Keys 89 to 92 are User lists from three namespaces: BundlePacks, Currency
                    // for 90 and 91, and Loot. The matching single types are
                    // UserBundlePackOfferCountMessage at 434, UserGameCurrencyCapMessage at 439
                    // and UserLootTrackingMessage at 444.
                    return Read(((global::Belsavel.BundlePacks.UserBundlePackOfferCountListMessage)(value)), source);
                case 90:
                    return Read(((global::Belsavel.Currency.UserGameCurrencyCapListMessage)(value)), source);
                case 91:
                    return Read(((global::Belsavel.Currency.UserGameCurrencyListMessage)(value)), source);
                case 92:
                    return Read(((global::Belsavel.Loot.UserLootTrackingListMessage)(value)), source);
                case 93:
                    // Keys 93 to 96 have no ListMessage suffix: three are Schedule messages and 96
                    // is a DictionaryMessage. A key inside 60 to 115 does not prove that its type
                    // is a list wrapper, so read the type name in the cast.
                    return Read(((global::Belsavel.Game.DailyBonusScheduleMessage)(value)), source);
                case 94:
                    // TournamentCostScheduleMessage at 94 and TournamentRewardScheduleMessage at
                    // 95 are in Belsavel.Game.Tournament. DailyBonusScheduleMessage at 93 and
                    // CardCapScheduleMessage at 481 sit directly in Belsavel.Game.
                    return Read(((global::Belsavel.Game.Tournament.TournamentCostScheduleMessage)(value)), source);
                case 95:
                    return Read(((global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage)(value)), source);
                case 96:
                    // PowerUpBehaviourPerLevelDictionaryMessage at 96 is a dictionary wrapper
                    // outside the 18 to 59 dictionary block. PowerUpBehaviourMessage at 526 is the
                    // separately keyed type with the matching stem.
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage)(value)), source);
                case 97:
                    // From 97 to 115 the lists come from Belsavel.Game namespaces. Most have a
                    // single-named counterpart in the 465 to 563 block. For example,
                    // AppFriendProfileMessage at 467 shares Belsavel.Game.Social.Message with this
                    // list.
                    return Read(((global::Belsavel.Game.Social.Message.AppFriendProfileListMessage)(value)), source);
                case 98:
                    // AppItemListMessage at 98 is in Belsavel.Game.Items, but AppItemMessage at
                    // 469 sits directly in Belsavel.Game. Neither cast can be derived from the
                    // other.
                    return Read(((global::Belsavel.Game.Items.AppItemListMessage)(value)), source);
                case 99:
                    // AppUserItemListMessage at 99 has no AppUserItemMessage case. The nearest
                    // name is AppUserItemAmountMessage at 472, and this switch makes no link
                    // between the two.
                    return Read(((global::Belsavel.Game.AppUserItemListMessage)(value)), source);
                case 100:
                    // BingoEventListMessage at 100 shares Belsavel.Game.BingoEvents with
                    // BingoEventMessage, BingoEventPayoutRewardsMessage and BingoEventTaskMessage
                    // at 473 to 475. That namespace is separate from Belsavel.Game.Bingo, which
                    // many nearby keys use.
                    return Read(((global::Belsavel.Game.BingoEvents.BingoEventListMessage)(value)), source);
                case 101:
                    return Read(((global::Belsavel.Game.Collectibles.CollectionRewardListMessage)(value)), source);
                case 102:
                    // MysteryChestPayoutListMessage at 102 matches MysteryChestPayoutMessage at
                    // 513. MysteryChestPayoutRewardMessage at 514 and the chest change event at
                    // 515 are further MysteryChest types, separate from the MysteryBox types at
                    // 511 and 512.
                    return Read(((global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage)(value)), source);
                case 103:
                    // PathfindingRoomListMessage at 103 matches PathfindingRoomMessage at 522. The
                    // other Pathfinding types run from 516 to 523, and the notice at 523 is in a
                    // DisplayNotice sub-namespace.
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingRoomListMessage)(value)), source);
                case 104:
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpListMessage)(value)), source);
                case 105:
                    // PowerUpUseListMessage at 105 is in Belsavel.Game.Bingo, not in
                    // Belsavel.Game.PowerUps like PowerUpListMessage at 104. Its single-named
                    // counterpart, PowerUpUseMessage at 531, is also in Bingo.
                    return Read(((global::Belsavel.Game.Bingo.PowerUpUseListMessage)(value)), source);
                case 106:
                    // RoomListMessage at 106 matches RoomMessage at 532, which sits directly in
                    // Belsavel.Game alongside RoomRewardMessage at 533. PathfindingRoomMessage at
                    // 522 is a different type.
                    return Read(((global::Belsavel.Game.RoomListMessage)(value)), source);
                case 107:
                    return Read(((global::Belsavel.Game.Bingo.SpecialTileListMessage)(value)), source);
                case 108:
                    // TournamentLeaderboardListMessage at 108 matches TournamentLeaderboardMessage
                    // at 543. FlashTournamentLeaderboardMessage at 495 and the user leaderboards
                    // at 548 and 553 are separate types with their own keys.
                    return Read(((global::Belsavel.Game.Tournament.TournamentLeaderboardListMessage)(value)), source);
                case 109:
                    // UserRoomCollectionListMessage at 109 and UserRoomMasteryListMessage at 110
                    // live in Collectibles and RoomMastery. Their single-named types are at 550
                    // and 551.
                    return Read(((global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage)(value)), source);
                case 110:
                    return Read(((global::Belsavel.Game.RoomMastery.UserRoomMasteryListMessage)(value)), source);
                case 111:
                    // VisitedRoomIdListMessage at 111 and VisitedTournamentGroupIdListMessage at
                    // 112 have no single-item keys. The Visit change events at 557 and 558 are
                    // different types in Belsavel.Game.ChangeEvents.
                    return Read(((global::Belsavel.Game.Bingo.VisitedRoomIdListMessage)(value)), source);
                case 112:
                    return Read(((global::Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage)(value)), source);
                case 113:
                    // WinningSymbolListMessage at 113 and WinningSymbolsForPayoutListMessage at
                    // 114 in Belsavel.Game.Slots match 560 and 561. Note Symbol against Symbols in
                    // the two names.
                    return Read(((global::Belsavel.Game.Slots.WinningSymbolListMessage)(value)), source);
                case 114:
                    return Read(((global::Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage)(value)), source);
                case 115:
                    // WorldListMessage at 115 ends the list block and matches WorldMessage at 563.
                    // The world-event types at 451, 457 and 458 are in Belsavel.WorldEvent and are
                    // different types.
                    return Read(((global::Belsavel.Game.WorldListMessage)(value)), source);
                // From key 116 on, individual messages and change events follow in roughly
                // alphabetical order up to key 458. The ordering only reflects how the table was
                // built. Lookups never depend on it, so a name out of place is not a reason to
                // move a case.
                case 116:
                    // Change events in this block come from many namespaces, among them
                    // Belsavel.Core.ChangeEvents, Belsavel.CellBoard.ChangeEvents,
                    // Belsavel.Social.ChangeEvents and Belsavel.WorldEvent.ChangeEvents. Some,
                    // such as 190, 332 and 419, sit in namespaces with no ChangeEvents part at
                    // all.
                    return Read(((global::Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage)(value)), source);
                case 117:
                    // The Add change events at 117 to 120 span two namespaces: 117, 119 and 120
                    // are in Belsavel.Core.ChangeEvents, and 118 is in
                    // Belsavel.CellBoard.ChangeEvents. They sit together because the sort ignores
                    // namespaces.
                    return Read(((global::Belsavel.Core.ChangeEvents.AddCellChangeEventMessage)(value)), source);
                case 118:
                    return Read(((global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage)(value)), source);
                case 119:
                    return Read(((global::Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage)(value)), source);
                case 120:
                    return Read(((global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage)(value)), source);
                case 121:
                    // The store transaction messages at 121, 124 and 234 are in Belsavel.Shop. So
                    // are CachedTransactionMessage at 149, StoreTransactionResponseMessage at 404
                    // and CachedTransactionListMessage at 459, each under its own key.
                    return Read(((global::Belsavel.Shop.AmazonMarketTransactionMessage)(value)), source);
                case 122:
                    return Read(((global::Belsavel.DisplayNotice.AnnouncementNoticeMessage)(value)), source);
                case 123:
                    // AppConfigFieldsMessage at 123 shares Belsavel.Core.Initialization with keys
                    // 8, 312 and 313. Its name places it here, not beside key 8.
                    return Read(((global::Belsavel.Core.Initialization.AppConfigFieldsMessage)(value)), source);
                case 124:
                    return Read(((global::Belsavel.Shop.AppleStoreTransactionMessage)(value)), source);
                case 125:
                    // Belsavel.Core.API request and response types are spread through the block by
                    // name. Among them are ApplyChangesMessage at 125, CallResultMessage at 150,
                    // ErrorMessage at 193, LoginMessage at 279, RequestMessage at 351,
                    // ResponseMessage at 353 and SessionMessage at 374.
                    return Read(((global::Belsavel.Core.API.ApplyChangesMessage)(value)), source);
                case 126:
                    return Read(((global::Belsavel.Social.AppRequestHistoryMessage)(value)), source);
                case 127:
                    // The AppRequest types at 126 to 130 are consecutive because their names sort
                    // together. AppRequestInfoDictionaryMessage at 19 is in the same
                    // Belsavel.Social namespace but keeps its dictionary-block key.
                    return Read(((global::Belsavel.Social.AppRequestInfoGroupMessage)(value)), source);
                case 128:
                    return Read(((global::Belsavel.Social.AppRequestInfoMessage)(value)), source);
                case 129:
                    return Read(((global::Belsavel.Social.AppRequestLimitMessage)(value)), source);
                case 130:
                    return Read(((global::Belsavel.Social.AppRequestUserInfoMessage)(value)), source);
                case 131:
                    // AppVersionsMessage at 131 sits directly in Belsavel.Core, as do the asset
                    // types at 132 and 133, ContentPackagesMessage at 167 and PackageMessage at
                    // 303.
                    return Read(((global::Belsavel.Core.AppVersionsMessage)(value)), source);
                case 132:
                    return Read(((global::Belsavel.Core.AssetLODDeviceTierCacheMessage)(value)), source);
                case 133:
                    // AssetMetaInfoMessage at 133 is in Belsavel.Core, while its dictionary
                    // wrapper at 20 is global. This cast carries the Belsavel.Core prefix and the
                    // wrapper's does not.
                    return Read(((global::Belsavel.Core.AssetMetaInfoMessage)(value)), source);
                case 134:
                    // BaseLootDropMessage at 134 sorts under B for Base, away from the other Loot
                    // types at 246 and 283 to 286.
                    return Read(((global::Belsavel.Loot.BaseLootDropMessage)(value)), source);
                case 135:
                    // BoardItemSummariesMessage at 135 and BoardItemSummaryMessage at 136 differ
                    // only in the plural ending. Each reads through its own key, and
                    // ItemSummariesMessage at 252 is a third type.
                    return Read(((global::Belsavel.Items.BoardItemSummariesMessage)(value)), source);
                case 136:
                    return Read(((global::Belsavel.Items.BoardItemSummaryMessage)(value)), source);
                case 137:
                    // BoardMessage at 137 shares Belsavel.CellBoard with CellMessage at 156,
                    // CitizenMessage at 159, GroundMessage at 238 and the Wall types at 454 to
                    // 456.
                    return Read(((global::Belsavel.CellBoard.BoardMessage)(value)), source);
                case 138:
                    // The BundlePack types at 138 to 143 are consecutive. BundlePackNoticeMessage
                    // at 142 is the exception: it is in Belsavel.DisplayNotice but sorts among
                    // them, so the namespace changes partway through the run.
                    return Read(((global::Belsavel.BundlePacks.BundlePackContentMessage)(value)), source);
                case 139:
                    return Read(((global::Belsavel.BundlePacks.BundlePackCriteriaMessage)(value)), source);
                case 140:
                    return Read(((global::Belsavel.BundlePacks.BundlePackDisplayInfoMessage)(value)), source);
                case 141:
                    return Read(((global::Belsavel.BundlePacks.BundlePackMessage)(value)), source);
                case 142:
                    return Read(((global::Belsavel.DisplayNotice.BundlePackNoticeMessage)(value)), source);
                case 143:
                    return Read(((global::Belsavel.BundlePacks.BundlePacksInfoMessage)(value)), source);
                case 144:
                    // Keys 144 to 147 are Buy change events in Belsavel.Core.ChangeEvents. Key 148
                    // is also a Buy event, but in Belsavel.WorldEvent.ChangeEvents. The game Buy
                    // events at 477 to 480 are in the game block.
                    return Read(((global::Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage)(value)), source);
                case 145:
                    return Read(((global::Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage)(value)), source);
                case 146:
                    return Read(((global::Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage)(value)), source);
                case 147:
                    return Read(((global::Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage)(value)), source);
                case 148:
                    return Read(((global::Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage)(value)), source);
                case 149:
                    return Read(((global::Belsavel.Shop.CachedTransactionMessage)(value)), source);
                case 150:
                    return Read(((global::Belsavel.Core.API.CallResultMessage)(value)), source);
                case 151:
                    // CategorySlotMessage at 151 and CategorySubcategoryPairMessage at 152 are the
                    // Belsavel.Market types, together with CategorySlotDictionaryMessage at 22.
                    return Read(((global::Belsavel.Market.CategorySlotMessage)(value)), source);
                case 152:
                    return Read(((global::Belsavel.Market.CategorySubcategoryPairMessage)(value)), source);
                case 153:
                    return Read(((global::Belsavel.Items.CellBoardItemMessage)(value)), source);
                case 154:
                    // CellChangeEventMessage at 154 starts with Cell, so it sorts among the cell
                    // types rather than near ChangeEventMessage at 157.
                    return Read(((global::Belsavel.Core.ChangeEvents.CellChangeEventMessage)(value)), source);
                case 155:
                    return Read(((global::Belsavel.CellBoard.CellCraftQueueMessage)(value)), source);
                case 156:
                    return Read(((global::Belsavel.CellBoard.CellMessage)(value)), source);
                case 157:
                    // ChangeEventMessage at 157 and ChangeEventMessageList at 158 are in
                    // Belsavel.Core.ChangeEvents. The list puts List after Message, unlike the
                    // ListMessage wrappers, and it keeps its key in the alphabetical block rather
                    // than in any of the list ranges.
                    return Read(((global::Belsavel.Core.ChangeEvents.ChangeEventMessage)(value)), source);
                case 158:
                    return Read(((global::Belsavel.Core.ChangeEvents.ChangeEventMessageList)(value)), source);
                case 159:
                    return Read(((global::Belsavel.CellBoard.CitizenMessage)(value)), source);
                case 160:
                    return Read(((global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage)(value)), source);
                case 161:
                    // CoinPackageMessage at 161 is the Belsavel.CurrencyShop type whose name
                    // matches the dictionary at 23. It sorts here by name.
                    return Read(((global::Belsavel.CurrencyShop.CoinPackageMessage)(value)), source);
                case 162:
                    return Read(((global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage)(value)), source);
                case 163:
                    // CollectEventCompletedRewardsMessage at 163 and
                    // CollectEventCompletedRewardsResponseMessage at 164 form a pair in
                    // Belsavel.LimitedTimeEvents. Each half of the pair has its own key.
                    return Read(((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage)(value)), source);
                case 164:
                    return Read(((global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage)(value)), source);
                case 165:
                    return Read(((global::Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage)(value)), source);
                case 166:
                    return Read(((global::Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage)(value)), source);
                case 167:
                    return Read(((global::Belsavel.Core.ContentPackagesMessage)(value)), source);
                case 168:
                    // CostMessage at 168 is in Belsavel.Currency with
                    // IntToCostMessageDictionaryMessage at 31. CardCostMessage at 482 is a
                    // separate type in Belsavel.Game.
                    return Read(((global::Belsavel.Currency.CostMessage)(value)), source);
                case 169:
                    return Read(((global::Belsavel.Crafting.CraftMessage)(value)), source);
                case 170:
                    return Read(((global::Belsavel.Crafting.CraftPartMessage)(value)), source);
                case 171:
                    return Read(((global::Belsavel.Crafting.CraftProductMessage)(value)), source);
                case 172:
                    return Read(((global::Belsavel.DisplayNotice.DailyBonusNoticeMessage)(value)), source);
                case 173:
                    // Keys 173 to 175 are the Debug messages: two change events in
                    // Belsavel.Core.ChangeEvents and DebugForceSDVUpdateMessage at 174 in
                    // Belsavel.Core.API. This switch dispatches them like any other key and does
                    // not gate them.
                    return Read(((global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage)(value)), source);
                case 174:
                    return Read(((global::Belsavel.Core.API.DebugForceSDVUpdateMessage)(value)), source);
                case 175:
                    return Read(((global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage)(value)), source);
                case 176:
                    return Read(((global::Belsavel.DecorationNodes.DecorationNodeMessage)(value)), source);
                case 177:
                    return Read(((global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage)(value)), source);
                case 178:
                    return Read(((global::Belsavel.DecorationNodes.DecorationNodeTypeMessage)(value)), source);
                case 179:
                    // DetailsViewMessage at 179 is one of five global View messages, with
                    // ExpirationViewMessage at 197, IllustrationViewMessage at 241,
                    // IntroViewMessage at 244 and RewardViewMessage at 362. All five take the bare
                    // global:: prefix.
                    return Read(((global::DetailsViewMessage)(value)), source);
                case 180:
                    return Read(((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(value)), source);
                case 181:
                    // The Belsavel.PerformanceTracking.ChangeEvents types are spread by name over
                    // 181, 185, 212, 276, 305, 309 and 396. Only 309 has ChangeEvent in its name,
                    // so the namespace, not the suffix, is what groups them.
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(value)), source);
                case 182:
                    return Read(((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(value)), source);
                case 183:
                    // DisplayNoticeMessage at 183 and DisplayNoticesMessage at 184 differ by one
                    // letter. Passing the wrong one still compiles and still dispatches.
                    return Read(((global::Belsavel.DisplayNotice.DisplayNoticeMessage)(value)), source);
                case 184:
                    // Notice types are spread across namespaces. Most are in
                    // Belsavel.DisplayNotice, but 255, 258 and 259 are in a KingOfTheHill
                    // DisplayNotice namespace, 335 is under ReactExperience, 344 is under Puzzle,
                    // and 496 and 523 are under Belsavel.Game.
                    return Read(((global::Belsavel.DisplayNotice.DisplayNoticesMessage)(value)), source);
                case 185:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(value)), source);
                case 186:
                    return Read(((global::Belsavel.DisplayNotice.DynamicItemNoticeMessage)(value)), source);
                case 187:
                    return Read(((global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage)(value)), source);
                case 188:
                    return Read(((global::Belsavel.Core.EditUsernameMessage)(value)), source);
                case 189:
                    return Read(((global::Belsavel.EndGameBundles.EndGameBundleInfoMessage)(value)), source);
                case 190:
                    // The Enqueue change events at 190 and 191 are in Belsavel.CellBoard and
                    // Belsavel.GlobalCraftQueue, not in a ChangeEvents namespace. A search for
                    // change events by namespace would miss them.
                    return Read(((global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage)(value)), source);
                case 191:
                    return Read(((global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage)(value)), source);
                case 192:
                    return Read(((global::Belsavel.Items.EntityMessage)(value)), source);
                case 193:
                    // ErrorMessage at 193 is a Belsavel.Core.API type. This switch gives it no
                    // special path: key 193 goes through its Read overload like any other key.
                    return Read(((global::Belsavel.Core.API.ErrorMessage)(value)), source);
                case 194:
                    // EventStateFinishedChangeEventMessage at 194 and
                    // EventTaskFinishedChangeEventMessage at 195 are in
                    // Belsavel.LimitedTimeEvents, the namespace of LimitedTimeEventTaskMessage at
                    // 273.
                    return Read(((global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage)(value)), source);
                case 195:
                    return Read(((global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage)(value)), source);
                case 196:
                    return Read(((global::Belsavel.CellBoard.ExpansionMessage)(value)), source);
                case 197:
                    return Read(((global::ExpirationViewMessage)(value)), source);
                case 198:
                    return Read(((global::Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage)(value)), source);
                case 199:
                    // Sign-in types sit in several namespaces: Belsavel.Core.API at 199, 200 and
                    // 202, Belsavel.Core.SocialSignOn at 201 and 383 to 392, and Belsavel.Social
                    // at 203 and 211.
                    return Read(((global::Belsavel.Core.API.FacebookLoginMessage)(value)), source);
                case 200:
                    return Read(((global::Belsavel.Core.API.FacebookLogoutMessage)(value)), source);
                case 201:
                    return Read(((global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage)(value)), source);
                case 202:
                    return Read(((global::Belsavel.Core.API.FacebookUpdateGameFriendsMessage)(value)), source);
                case 203:
                    return Read(((global::Belsavel.Social.FacebookUserInfoMessage)(value)), source);
                case 204:
                    return Read(((global::Belsavel.DisplayNotice.FBLoginNoticeMessage)(value)), source);
                case 205:
                    // The two Belsavel.Core.Editor types at 205 and 321 have no Message suffix.
                    // They are dispatched exactly like the message types.
                    return Read(((global::Belsavel.Core.Editor.FBXData)(value)), source);
                case 206:
                    // Keys 206 to 210 are the Fertilize change events, spread over four
                    // namespaces: Core.ChangeEvents for 206 and 208, CellBoard for 207,
                    // CellBoard.ChangeEvents for 209 and GlobalCraftQueue for 210.
                    return Read(((global::Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage)(value)), source);
                case 207:
                    return Read(((global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage)(value)), source);
                case 208:
                    return Read(((global::Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage)(value)), source);
                case 209:
                    return Read(((global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage)(value)), source);
                case 210:
                    return Read(((global::Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage)(value)), source);
                case 211:
                    return Read(((global::Belsavel.Social.ForeignUserInfoMessage)(value)), source);
                case 212:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage)(value)), source);
                case 213:
                    return Read(((global::Belsavel.Core.GameContext.GameContextMessage)(value)), source);
                case 214:
                    // The GameCurrency types at 214 to 217 are all in Belsavel.Currency.
                    // GameCurrencyExchangeRateMessage at 216 and GameCurrencyExchangeRateList at 2
                    // sit far apart: one is in the alphabetical block, the other in the standalone
                    // block.
                    return Read(((global::Belsavel.Currency.GameCurrencyAmountGroupMessage)(value)), source);
                case 215:
                    return Read(((global::Belsavel.Currency.GameCurrencyAmountMessage)(value)), source);
                case 216:
                    return Read(((global::Belsavel.Currency.GameCurrencyExchangeRateMessage)(value)), source);
                case 217:
                    return Read(((global::Belsavel.Currency.GameCurrencyMessage)(value)), source);
                case 218:
                    return Read(((global::Belsavel.Core.GameContext.GameSettingsMessage)(value)), source);
                case 219:
                    return Read(((global::Belsavel.Gate.GateMessage)(value)), source);
                case 220:
                    return Read(((global::Belsavel.Gate.GatePassOptionsMessage)(value)), source);
                case 221:
                    return Read(((global::Belsavel.Gate.GateProgressMessage)(value)), source);
                case 222:
                    // The Get request types at 222 to 225 are in Belsavel.Core.API.
                    // GlobalEventGetLeaderboardMessage at 228 and the game Get requests at 504 and
                    // 505 have similar names but other namespaces and their own keys.
                    return Read(((global::Belsavel.Core.API.GetGroupDataMessage)(value)), source);
                case 223:
                    return Read(((global::Belsavel.Core.API.GetLeaderboardMessage)(value)), source);
                case 224:
                    return Read(((global::Belsavel.Core.API.GetNewsMessage)(value)), source);
                case 225:
                    return Read(((global::Belsavel.Core.API.GetReplayEventLeaderboardMessage)(value)), source);
                case 226:
                    // GiftMessage at 226 is in Belsavel.Core.GameContext. It is separate from the
                    // gift change events at 162, 187 and 372 and from the game gift types at 465
                    // and 468.
                    return Read(((global::Belsavel.Core.GameContext.GiftMessage)(value)), source);
                case 227:
                    return Read(((global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage)(value)), source);
                case 228:
                    // The GlobalEvent types at 228 to 233 are consecutive and all in
                    // Belsavel.LimitedTimeEvents.GlobalEvents.
                    // SendClientGlobalEventProgressStateChangeEventMessage at 370 mentions global
                    // events in its name but is in Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage)(value)), source);
                case 229:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage)(value)), source);
                case 230:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage)(value)), source);
                case 231:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage)(value)), source);
                case 232:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage)(value)), source);
                case 233:
                    return Read(((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage)(value)), source);
                case 234:
                    return Read(((global::Belsavel.Shop.GooglePlayTransactionMessage)(value)), source);
                case 235:
                    return Read(((global::Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage)(value)), source);
                case 236:
                    return Read(((global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage)(value)), source);
                case 237:
                    // GroundBlockMessage at 237 and GroundMessage at 238 are in
                    // Belsavel.CellBoard. PlaceGroundTileChangeEventMessage at 310 is in
                    // Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.CellBoard.GroundBlockMessage)(value)), source);
                case 238:
                    return Read(((global::Belsavel.CellBoard.GroundMessage)(value)), source);
                case 239:
                    return Read(((global::Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage)(value)), source);
                case 240:
                    return Read(((global::Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage)(value)), source);
                case 241:
                    return Read(((global::IllustrationViewMessage)(value)), source);
                case 242:
                    return Read(((global::Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage)(value)), source);
                case 243:
                    // IntArrayMessage at 243 and StringArrayMessage at 406 are global single-array
                    // types. They are keyed apart from the array-valued IntTo maps at 34 and 36.
                    return Read(((global::IntArrayMessage)(value)), source);
                case 244:
                    return Read(((global::IntroViewMessage)(value)), source);
                case 245:
                    return Read(((global::Belsavel.Items.ItemGrantsAtThresholdMessage)(value)), source);
                case 246:
                    return Read(((global::Belsavel.Loot.ItemLootMessage)(value)), source);
                case 247:
                    return Read(((global::Belsavel.Items.ItemMessage)(value)), source);
                case 248:
                    return Read(((global::Belsavel.Items.ItemPartMessage)(value)), source);
                case 249:
                    return Read(((global::Belsavel.Items.ItemQuantityMessage)(value)), source);
                case 250:
                    // ItemRequirementComponentMessage at 250 is in Belsavel.EntityComponentSystem,
                    // and ItemRequirementMessage at 251 is in Belsavel.Core. The names differ only
                    // by Component, so check both the word and the namespace.
                    // SingleOrderItemRequirementMessage at 378 is a third type.
                    return Read(((global::Belsavel.EntityComponentSystem.ItemRequirementComponentMessage)(value)), source);
                case 251:
                    return Read(((global::Belsavel.Core.ItemRequirementMessage)(value)), source);
                case 252:
                    return Read(((global::Belsavel.Items.ItemSummariesMessage)(value)), source);
                case 253:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage)(value)), source);
                case 254:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage)(value)), source);
                case 255:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage)(value)), source);
                case 256:
                    // KingOfTheHillDethronementPollMessage at 256 is in Belsavel.Core.API, unlike
                    // most of its neighbours from 253 to 264. The dethronement change event at 254
                    // and the notice at 255 are in two other namespaces.
                    return Read(((global::Belsavel.Core.API.KingOfTheHillDethronementPollMessage)(value)), source);
                case 257:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage)(value)), source);
                case 258:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage)(value)), source);
                case 259:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage)(value)), source);
                case 260:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage)(value)), source);
                case 261:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage)(value)), source);
                case 262:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage)(value)), source);
                case 263:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage)(value)), source);
                case 264:
                    return Read(((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage)(value)), source);
                case 265:
                    return Read(((global::Belsavel.Levels.LevelDataMessage)(value)), source);
                case 266:
                    return Read(((global::Belsavel.Levels.LevelProgressMessage)(value)), source);
                case 267:
                    // LevelScheduleMessage at 267 is in Belsavel.Core. The Level types around it,
                    // at 265, 266 and 268 to 270, are in Belsavel.Levels, as is
                    // UnlockAllLevelsMessage at 424.
                    return Read(((global::Belsavel.Core.LevelScheduleMessage)(value)), source);
                case 268:
                    return Read(((global::Belsavel.Levels.LevelsLeaderboardFriendMessage)(value)), source);
                case 269:
                    return Read(((global::Belsavel.Levels.LevelsLeaderboardLevelMessage)(value)), source);
                case 270:
                    return Read(((global::Belsavel.Levels.LevelsLeaderboardMessage)(value)), source);
                case 271:
                    return Read(((global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage)(value)), source);
                case 272:
                    return Read(((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)(value)), source);
                case 273:
                    return Read(((global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage)(value)), source);
                case 274:
                    return Read(((global::Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage)(value)), source);
                case 275:
                    // LiveReplayKitChangeEventMessage at 275 is a Belsavel.Core.ChangeEvents type.
                    // LoadTimeEventMessage next to it at 276 is a performance-tracking type,
                    // another case of neighbours by name from unrelated namespaces.
                    return Read(((global::Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage)(value)), source);
                case 276:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage)(value)), source);
                case 277:
                    return Read(((global::Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage)(value)), source);
                case 278:
                    return Read(((global::Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage)(value)), source);
                case 279:
                    // LoginMessage at 279 and LoginResponseMessage at 280 are in
                    // Belsavel.Core.API, and LoginSuccessChangeEventMessage at 281 is in
                    // Belsavel.Core.ChangeEvents. The request, the response and the change event
                    // each have their own key.
                    return Read(((global::Belsavel.Core.API.LoginMessage)(value)), source);
                case 280:
                    return Read(((global::Belsavel.Core.API.LoginResponseMessage)(value)), source);
                case 281:
                    return Read(((global::Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage)(value)), source);
                case 282:
                    return Read(((global::Belsavel.Core.ChangeEvents.LootChangeEventMessage)(value)), source);
                case 283:
                    // LootDropItemRewardMessage at 283 and LootDropKeyRewardMessage at 284 are
                    // Belsavel.Loot types. They are separate from BaseLootDropMessage at 134 and
                    // from LootChangeEventMessage at 282, which is in Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.Loot.LootDropItemRewardMessage)(value)), source);
                case 284:
                    return Read(((global::Belsavel.Loot.LootDropKeyRewardMessage)(value)), source);
                case 285:
                    return Read(((global::Belsavel.Loot.LootEntryMessage)(value)), source);
                case 286:
                    return Read(((global::Belsavel.Loot.LootPoolMessage)(value)), source);
                case 287:
                    return Read(((global::Belsavel.DisplayNotice.MandatoryNoticeMessage)(value)), source);
                case 288:
                    // MoveCellChangeEventMessage at 288 and MoveWallDecoChangeEventMessage at 289
                    // share the Cell and WallDeco naming with the change events at 117, 120, 366,
                    // 368, 400, 405, 427 and 428. All of them are in Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage)(value)), source);
                case 289:
                    return Read(((global::Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)(value)), source);
                case 290:
                    return Read(((global::Belsavel.Core.GameContext.NewsMessage)(value)), source);
                case 291:
                    // NotificationSettingsChangeEventMessage at 291 and
                    // NotificationSettingsMessage at 292 follow the same split as the sound
                    // settings at 393 and 394. The change event is in Belsavel.Core.ChangeEvents,
                    // and the settings type is in Belsavel.Core.GameContext.
                    return Read(((global::Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)(value)), source);
                case 292:
                    return Read(((global::Belsavel.Core.GameContext.NotificationSettingsMessage)(value)), source);
                case 293:
                    // Keys 293 to 297 are OrderBoard change events. OrderBoardUpdateTicketsMessage
                    // at 298 sorts with them but is in Belsavel.Core.API.
                    // SpeedUpOrderBoardCooldownChangeEventMessage at 395 is another OrderBoard
                    // change event, sorted under S.
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage)(value)), source);
                case 294:
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage)(value)), source);
                case 295:
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage)(value)), source);
                case 296:
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage)(value)), source);
                case 297:
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage)(value)), source);
                case 298:
                    return Read(((global::Belsavel.Core.API.OrderBoardUpdateTicketsMessage)(value)), source);
                case 299:
                    // OrderDiscardComponentMessage at 299, OrderItemRewardsComponentMessage at 300
                    // and OrderMessage at 301 are in Belsavel.OrderBoard. The SingleOrder types at
                    // 378 to 381 and the order lists at 462 and 463 are in the same namespace
                    // under other keys.
                    return Read(((global::Belsavel.OrderBoard.OrderDiscardComponentMessage)(value)), source);
                case 300:
                    return Read(((global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage)(value)), source);
                case 301:
                    return Read(((global::Belsavel.OrderBoard.OrderMessage)(value)), source);
                case 302:
                    return Read(((global::Belsavel.Energy.OutOfEnergyPromotionMessage)(value)), source);
                case 303:
                    return Read(((global::Belsavel.Core.PackageMessage)(value)), source);
                case 304:
                    return Read(((global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage)(value)), source);
                case 305:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage)(value)), source);
                case 306:
                    // Keys 306 to 308 are the Belsavel.Test types. ObjectLoggerResultsMessage at
                    // 308 does not sort under P, but 308 stays its key.
                    return Read(((global::Belsavel.Test.PerformanceTestMessage)(value)), source);
                case 307:
                    return Read(((global::Belsavel.Test.PerformanceTestResultsMessage)(value)), source);
                case 308:
                    return Read(((global::Belsavel.Test.ObjectLoggerResultsMessage)(value)), source);
                case 309:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage)(value)), source);
                case 310:
                    // PlaceGroundTileChangeEventMessage at 310 and PlaceWallTileChangeEventMessage
                    // at 311 are neighbours from different trees: Belsavel.Core.ChangeEvents and
                    // Belsavel.Game.ChangeEvents. Key 311 is one of the Belsavel.Game types
                    // outside the 465 to 563 block.
                    return Read(((global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage)(value)), source);
                case 311:
                    return Read(((global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage)(value)), source);
                case 312:
                    return Read(((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage)(value)), source);
                case 313:
                    return Read(((global::Belsavel.Core.Initialization.PreloadedPrefabEntryMessage)(value)), source);
                case 314:
                    // Keys 314 to 320 are the Belsavel.Ads promotion types. They run dialog item,
                    // dialog, icon item, icon, menu item and menu, then PromotionAdsMessage at
                    // 320.
                    return Read(((global::Belsavel.Ads.PromotionAdDialogItemMessage)(value)), source);
                case 315:
                    return Read(((global::Belsavel.Ads.PromotionAdDialogMessage)(value)), source);
                case 316:
                    return Read(((global::Belsavel.Ads.PromotionAdIconItemMessage)(value)), source);
                case 317:
                    return Read(((global::Belsavel.Ads.PromotionAdIconMessage)(value)), source);
                case 318:
                    return Read(((global::Belsavel.Ads.PromotionAdMenuItemMessage)(value)), source);
                case 319:
                    return Read(((global::Belsavel.Ads.PromotionAdMenuMessage)(value)), source);
                case 320:
                    return Read(((global::Belsavel.Ads.PromotionAdsMessage)(value)), source);
                case 321:
                    return Read(((global::Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData)(value)), source);
                case 322:
                    return Read(((global::Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage)(value)), source);
                case 323:
                    return Read(((global::Belsavel.Puzzle.PuzzleItemRewardMessage)(value)), source);
                case 324:
                    return Read(((global::Belsavel.Core.GameContext.PuzzleUserInfoMessage)(value)), source);
                case 325:
                    return Read(((global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage)(value)), source);
                case 326:
                    return Read(((global::Belsavel.Core.GameContext.QuestMessage)(value)), source);
                case 327:
                    return Read(((global::Belsavel.Core.GameContext.QuestProgressMessage)(value)), source);
                case 328:
                    // QuestRewardsMessage at 328 is global, unlike the Quest types at 326, 327,
                    // 330 and 331 in Belsavel.Core.GameContext and the quest change events at 325
                    // and 329. Its cast keeps the bare global:: prefix.
                    return Read(((global::QuestRewardsMessage)(value)), source);
                case 329:
                    return Read(((global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage)(value)), source);
                case 330:
                    // QuestCriterionMessage at 330 comes after QuestTaskChangeEventMessage at 329
                    // although its name sorts earlier. It keeps key 330.
                    return Read(((global::Belsavel.Core.GameContext.QuestCriterionMessage)(value)), source);
                case 331:
                    return Read(((global::Belsavel.Core.GameContext.QuestTaskMessage)(value)), source);
                case 332:
                    // RateThisGameDeclinedChangeEventMessage at 332 is a change event that lives
                    // in Belsavel.DisplayNotice, beside RateThisGameNoticeMessage at 333.
                    return Read(((global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage)(value)), source);
                case 333:
                    return Read(((global::Belsavel.DisplayNotice.RateThisGameNoticeMessage)(value)), source);
                case 334:
                    return Read(((global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage)(value)), source);
                case 335:
                    return Read(((global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage)(value)), source);
                case 336:
                    return Read(((global::Belsavel.Core.API.RealTimeCredentialResponseMessage)(value)), source);
                case 337:
                    return Read(((global::Belsavel.Core.GameContext.ReceivedRequestMessage)(value)), source);
                case 338:
                    // ReceiveWorldEventPrizeChangeEventMessage at 338 shares
                    // Belsavel.WorldEvent.ChangeEvents with
                    // BuyWorldEventResourceChangeEventMessage at 148. The world-event types
                    // themselves are at 451, 457 and 458.
                    return Read(((global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage)(value)), source);
                case 339:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage)(value)), source);
                case 340:
                    return Read(((global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage)(value)), source);
                case 341:
                    return Read(((global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage)(value)), source);
                case 342:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage)(value)), source);
                case 343:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventMessage)(value)), source);
                case 344:
                    return Read(((global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage)(value)), source);
                case 345:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage)(value)), source);
                case 346:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage)(value)), source);
                case 347:
                    return Read(((global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage)(value)), source);
                case 348:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage)(value)), source);
                case 349:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventProgressMessage)(value)), source);
                case 350:
                    return Read(((global::Belsavel.ReplayEvent.ReplayEventRewardsMessage)(value)), source);
                case 351:
                    // RequestMessage at 351 and ResponseMessage at 353 sit on either side of
                    // ResetUserMessage at 352. All three are Belsavel.Core.API types, placed by
                    // name.
                    return Read(((global::Belsavel.Core.API.RequestMessage)(value)), source);
                case 352:
                    return Read(((global::Belsavel.Core.API.ResetUserMessage)(value)), source);
                case 353:
                    return Read(((global::Belsavel.Core.API.ResponseMessage)(value)), source);
                case 354:
                    return Read(((global::Belsavel.EntityComponentSystem.RewardComponentMessage)(value)), source);
                case 355:
                    // Keys 355 to 360 are single RewardedVideoAds types. The same namespace also
                    // has the dictionaries at 46, 47 and 57 and
                    // UserRewardedVideoAdsRewardSequenceDataMessage at 447.
                    // GrantRewardedVideoAdsRewardChangeEventMessage at 235 is in
                    // Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage)(value)), source);
                case 356:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage)(value)), source);
                case 357:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage)(value)), source);
                case 358:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage)(value)), source);
                case 359:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage)(value)), source);
                case 360:
                    return Read(((global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage)(value)), source);
                case 361:
                    // RewardItemMessage at 361 is in Belsavel.Items. AppRewardMessage at 470 and
                    // RoomRewardMessage at 533 are different reward types with their own keys.
                    return Read(((global::Belsavel.Items.RewardItemMessage)(value)), source);
                case 362:
                    return Read(((global::RewardViewMessage)(value)), source);
                case 363:
                    // SaveEditedLevelDataMessage at 363 and SaveWorldMessage at 364 are in
                    // Belsavel.Puzzle. WorldMessage at 563 is in Belsavel.Game, and
                    // LevelDataMessage at 265 is in Belsavel.Levels.
                    return Read(((global::Belsavel.Puzzle.SaveEditedLevelDataMessage)(value)), source);
                case 364:
                    return Read(((global::Belsavel.Puzzle.SaveWorldMessage)(value)), source);
                case 365:
                    // SelfDescribingProtobufMessage is read through the same typed path as every
                    // other entry. Any self-describing behaviour comes from its own Read overload,
                    // not from this switch.
                    return Read(((global::SelfDescribingProtobufMessage)(value)), source);
                case 366:
                    // Keys 366 to 368 are the Sell change events, all in
                    // Belsavel.Core.ChangeEvents.
                    return Read(((global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage)(value)), source);
                case 367:
                    return Read(((global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage)(value)), source);
                case 368:
                    return Read(((global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage)(value)), source);
                case 369:
                    // The SendClient state change events at 369 to 371 are in
                    // Belsavel.Core.ChangeEvents. The Send events at 372 and 373 are in
                    // Belsavel.Social.ChangeEvents.
                    return Read(((global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage)(value)), source);
                case 370:
                    return Read(((global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage)(value)), source);
                case 371:
                    return Read(((global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage)(value)), source);
                case 372:
                    return Read(((global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage)(value)), source);
                case 373:
                    return Read(((global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage)(value)), source);
                case 374:
                    return Read(((global::Belsavel.Core.API.SessionMessage)(value)), source);
                case 375:
                    return Read(((global::Belsavel.Core.API.SetDeviceTokenMessage)(value)), source);
                case 376:
                    return Read(((global::Belsavel.Core.AppConstants.SharedConstantsMessage)(value)), source);
                case 377:
                    return Read(((global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage)(value)), source);
                case 378:
                    // The SingleOrder types at 378 to 381 use Slot and Ticket. The list wrappers
                    // at 462 and 463 are named OrderSlotListMessage and OrderTicketListMessage,
                    // without Single, so match keys by the exact name in the cast.
                    return Read(((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)(value)), source);
                case 379:
                    return Read(((global::Belsavel.OrderBoard.SingleOrderRewardMessage)(value)), source);
                case 380:
                    return Read(((global::Belsavel.OrderBoard.SingleOrderSlotMessage)(value)), source);
                case 381:
                    return Read(((global::Belsavel.OrderBoard.SingleOrderTicketMessage)(value)), source);
                case 382:
                    return Read(((global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage)(value)), source);
                case 383:
                    // Keys 383 to 392 are Belsavel.Core.SocialSignOn types in request and response
                    // pairs. The sign-in parameters type at 201 and UpdateSocialProfileMessage at
                    // 429 share the namespace but sort elsewhere.
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialLoginMessage)(value)), source);
                case 384:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage)(value)), source);
                case 385:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignInMessage)(value)), source);
                case 386:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage)(value)), source);
                case 387:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage)(value)), source);
                case 388:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage)(value)), source);
                case 389:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignOutMessage)(value)), source);
                case 390:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage)(value)), source);
                case 391:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage)(value)), source);
                case 392:
                    return Read(((global::Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage)(value)), source);
                case 393:
                    // SoundSettingsChangeEventMessage at 393 and SoundSettingsMessage at 394 are
                    // unrelated in this switch to SoundDefinitionMessage at 537 and its list at
                    // 565, which are in Belsavel.Game.Bingo.
                    return Read(((global::Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage)(value)), source);
                case 394:
                    return Read(((global::Belsavel.Core.GameContext.SoundSettingsMessage)(value)), source);
                case 395:
                    return Read(((global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage)(value)), source);
                case 396:
                    return Read(((global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage)(value)), source);
                case 397:
                    return Read(((global::Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage)(value)), source);
                case 398:
                    return Read(((global::Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage)(value)), source);
                case 399:
                    // StorageItemMessage at 399 is in Belsavel.Items. The Store change events at
                    // 400 to 402 and 405 come from three namespaces, and StoreProductMessage at
                    // 403 and StoreTransactionResponseMessage at 404 are Belsavel.Shop types.
                    return Read(((global::Belsavel.Items.StorageItemMessage)(value)), source);
                case 400:
                    return Read(((global::Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage)(value)), source);
                case 401:
                    return Read(((global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage)(value)), source);
                case 402:
                    return Read(((global::Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage)(value)), source);
                case 403:
                    return Read(((global::Belsavel.Shop.StoreProductMessage)(value)), source);
                case 404:
                    return Read(((global::Belsavel.Shop.StoreTransactionResponseMessage)(value)), source);
                case 405:
                    return Read(((global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage)(value)), source);
                case 406:
                    return Read(((global::StringArrayMessage)(value)), source);
                case 407:
                    return Read(((global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage)(value)), source);
                case 408:
                    // TileMessage at 408 and TileSlotMessage at 409 are in Belsavel.Puzzle.
                    // SpecialTileMessage at 539 and the pathfinding tile types at 516 to 520 are
                    // game types under other keys.
                    return Read(((global::Belsavel.Puzzle.TileMessage)(value)), source);
                case 409:
                    return Read(((global::Belsavel.Puzzle.TileSlotMessage)(value)), source);
                case 410:
                    return Read(((global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage)(value)), source);
                case 411:
                    return Read(((global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)(value)), source);
                case 412:
                    // Keys 412 to 423 are the Belsavel.Tutorials types. They include the change
                    // events at 419, 421 and 422, which also live in Belsavel.Tutorials itself.
                    return Read(((global::Belsavel.Tutorials.TutorialActionCellInfoMessage)(value)), source);
                case 413:
                    return Read(((global::Belsavel.Tutorials.TutorialActionCraftInfoMessage)(value)), source);
                case 414:
                    return Read(((global::Belsavel.Tutorials.TutorialActionDialogInfoMessage)(value)), source);
                case 415:
                    return Read(((global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage)(value)), source);
                case 416:
                    return Read(((global::Belsavel.Tutorials.TutorialActionMessage)(value)), source);
                case 417:
                    return Read(((global::Belsavel.Tutorials.TutorialActionPositionInfoMessage)(value)), source);
                case 418:
                    return Read(((global::Belsavel.Tutorials.TutorialActionStateInfoMessage)(value)), source);
                case 419:
                    return Read(((global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage)(value)), source);
                case 420:
                    return Read(((global::Belsavel.Tutorials.TutorialMessage)(value)), source);
                case 421:
                    return Read(((global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage)(value)), source);
                case 422:
                    return Read(((global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage)(value)), source);
                case 423:
                    return Read(((global::Belsavel.Tutorials.TutorialStepMessage)(value)), source);
                case 424:
                    return Read(((global::Belsavel.Levels.UnlockAllLevelsMessage)(value)), source);
                case 425:
                    // The Unlock change events at 425 and 426 are in Belsavel.CellBoard and
                    // Belsavel.GlobalCraftQueue. UnlockAllLevelsMessage just before them at 424 is
                    // a Belsavel.Levels type.
                    return Read(((global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage)(value)), source);
                case 426:
                    return Read(((global::Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage)(value)), source);
                case 427:
                    return Read(((global::Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage)(value)), source);
                case 428:
                    return Read(((global::Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage)(value)), source);
                case 429:
                    return Read(((global::Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage)(value)), source);
                case 430:
                    return Read(((global::Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage)(value)), source);
                case 431:
                    return Read(((global::Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage)(value)), source);
                case 432:
                    // Keys 432 to 451 are the User types from many namespaces, placed by name. For
                    // example, UserBufferedOrdersMessage at 432 is in OrderBoard and
                    // UserWorldEventMessage at 451 is in WorldEvent.
                    return Read(((global::Belsavel.OrderBoard.UserBufferedOrdersMessage)(value)), source);
                case 433:
                    return Read(((global::Belsavel.BundlePacks.UserBundlePackMessage)(value)), source);
                case 434:
                    return Read(((global::Belsavel.BundlePacks.UserBundlePackOfferCountMessage)(value)), source);
                case 435:
                    return Read(((global::Belsavel.CellBoard.UserCellCraftQueueMessage)(value)), source);
                case 436:
                    return Read(((global::Belsavel.CellBoard.UserCellCraftQueueStateMessage)(value)), source);
                case 437:
                    return Read(((global::Belsavel.DecorationNodes.UserDefinedNodeMessage)(value)), source);
                case 438:
                    return Read(((global::Belsavel.CellBoard.UserExpansionMessage)(value)), source);
                case 439:
                    return Read(((global::Belsavel.Currency.UserGameCurrencyCapMessage)(value)), source);
                case 440:
                    return Read(((global::Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage)(value)), source);
                case 441:
                    return Read(((global::Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage)(value)), source);
                case 442:
                    // UserInfoMessage at 442, UserProgressMessage at 445 and UserSettingsMessage
                    // at 449 are Belsavel.Core.GameContext types. AppUserInfoMessage at 471 is a
                    // separate game type.
                    return Read(((global::Belsavel.Core.GameContext.UserInfoMessage)(value)), source);
                case 443:
                    return Read(((global::Belsavel.CellBoard.UserItemMessage)(value)), source);
                case 444:
                    return Read(((global::Belsavel.Loot.UserLootTrackingMessage)(value)), source);
                case 445:
                    return Read(((global::Belsavel.Core.GameContext.UserProgressMessage)(value)), source);
                case 446:
                    return Read(((global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage)(value)), source);
                case 447:
                    return Read(((global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage)(value)), source);
                case 448:
                    return Read(((global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage)(value)), source);
                case 449:
                    return Read(((global::Belsavel.Core.GameContext.UserSettingsMessage)(value)), source);
                case 450:
                    return Read(((global::Belsavel.Tutorials.UserTutorialProgressMessage)(value)), source);
                case 451:
                    return Read(((global::Belsavel.WorldEvent.UserWorldEventMessage)(value)), source);
                case 452:
                    return Read(((global::Belsavel.DisplayNotice.ValuePackNoticeMessage)(value)), source);
                case 453:
                    // Vector3Message at 453 is global and sorts under V. Its cast uses the bare
                    // global:: prefix like the other global entries.
                    return Read(((global::Vector3Message)(value)), source);
                case 454:
                    // WallDecorationMessage, WallFeatureMessage and WallMessage at 454 to 456 are
                    // in Belsavel.CellBoard. The WallDeco change events use the shorter Deco in
                    // their names.
                    return Read(((global::Belsavel.CellBoard.WallDecorationMessage)(value)), source);
                case 455:
                    return Read(((global::Belsavel.CellBoard.WallFeatureMessage)(value)), source);
                case 456:
                    return Read(((global::Belsavel.CellBoard.WallMessage)(value)), source);
                case 457:
                    return Read(((global::Belsavel.WorldEvent.WorldEventItemRewardMessage)(value)), source);
                case 458:
                    // Key 458 closes the alphabetical block. The keys after it do not continue
                    // that sort, which starts again within each later block.
                    return Read(((global::Belsavel.WorldEvent.WorldEventMessage)(value)), source);
                // Keys 459 to 464 are list messages appended after the alphabetical block. They
                // keep these numbers so existing keys stay fixed; they are not grouped with the
                // other lists at 60 to 115.
                case 459:
                    // CachedTransactionListMessage at 459 shares its stem with
                    // CachedTransactionMessage at 149. GetInstalledBinaryListMessage at 460 is in
                    // Belsavel.Core.API, and InstalledBinaryListMessage at 461 is in
                    // Belsavel.Core.GameContext: two keys for names that differ only by Get.
                    return Read(((global::Belsavel.Shop.CachedTransactionListMessage)(value)), source);
                case 460:
                    return Read(((global::Belsavel.Core.API.GetInstalledBinaryListMessage)(value)), source);
                case 461:
                    return Read(((global::Belsavel.Core.GameContext.InstalledBinaryListMessage)(value)), source);
                case 462:
                    // OrderSlotListMessage at 462 and OrderTicketListMessage at 463 are the
                    // Belsavel.OrderBoard lists, and StoreProductListMessage at 464 is the
                    // Belsavel.Shop list. The six keys from 459 to 464 are sorted by name among
                    // themselves.
                    return Read(((global::Belsavel.OrderBoard.OrderSlotListMessage)(value)), source);
                case 463:
                    return Read(((global::Belsavel.OrderBoard.OrderTicketListMessage)(value)), source);
                case 464:
                    return Read(((global::Belsavel.Shop.StoreProductListMessage)(value)), source);
                // Keys 465 to 563 cover the Belsavel.Game namespaces, such as bingo, tournaments,
                // power-ups and rooms. Several names reappear from the core range under a
                // different namespace, for example AppConstantsMessage at 466 against
                // SharedConstantsMessage at 376. The namespace in the cast is what tells them
                // apart, so copy it exactly.
                case 465:
                    // AppCollectGiftChangeEventMessage at 465 is in
                    // Belsavel.Game.Social.ChangeEvent, singular. The core social events use
                    // Belsavel.Social.ChangeEvents, plural. Both spellings appear in this switch,
                    // and each cast must keep its own.
                    return Read(((global::Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage)(value)), source);
                case 466:
                    return Read(((global::Belsavel.Game.AppConstantsMessage)(value)), source);
                case 467:
                    return Read(((global::Belsavel.Game.Social.Message.AppFriendProfileMessage)(value)), source);
                case 468:
                    return Read(((global::Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage)(value)), source);
                case 469:
                    // AppItemMessage at 469 sits directly in Belsavel.Game, while its list at 98
                    // is in Belsavel.Game.Items. AppRewardMessage at 470 is in
                    // Belsavel.Game.Rewards.
                    return Read(((global::Belsavel.Game.AppItemMessage)(value)), source);
                case 470:
                    return Read(((global::Belsavel.Game.Rewards.AppRewardMessage)(value)), source);
                case 471:
                    return Read(((global::Belsavel.Game.AppUserInfoMessage)(value)), source);
                case 472:
                    return Read(((global::Belsavel.Game.AppUserItemAmountMessage)(value)), source);
                case 473:
                    // The BingoEvent types at 473 to 475 use Belsavel.Game.BingoEvents.
                    // BingoUserAchievementsMessage at 476 uses Belsavel.Game.Bingo. Adjacent keys
                    // have near-identical namespaces here, so compare the full namespace when
                    // copying a case.
                    return Read(((global::Belsavel.Game.BingoEvents.BingoEventMessage)(value)), source);
                case 474:
                    return Read(((global::Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage)(value)), source);
                case 475:
                    return Read(((global::Belsavel.Game.BingoEvents.BingoEventTaskMessage)(value)), source);
                case 476:
                    return Read(((global::Belsavel.Game.Bingo.BingoUserAchievementsMessage)(value)), source);
                case 477:
                    return Read(((global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage)(value)), source);
                case 478:
                    return Read(((global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage)(value)), source);
                case 479:
                    return Read(((global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage)(value)), source);
                case 480:
                    // BuyPowerUpPackageChangeEventMessage at 480 is in
                    // Belsavel.Game.PowerUp.ChangeEvents, with singular PowerUp. The power-up
                    // types at 526 to 530 use Belsavel.Game.PowerUps, plural, and the Buy events
                    // at 478 and 479 use Belsavel.Game.ChangeEvents.
                    return Read(((global::Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage)(value)), source);
                case 481:
                    // CardCapScheduleMessage, CardCostMessage and CardsShownPerPageSettingsMessage
                    // at 481, 482 and 484 sit directly in Belsavel.Game. The change event named
                    // like the settings, at 483, is in Belsavel.Game.ChangeEvents.
                    return Read(((global::Belsavel.Game.CardCapScheduleMessage)(value)), source);
                case 482:
                    return Read(((global::Belsavel.Game.CardCostMessage)(value)), source);
                case 483:
                    return Read(((global::Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage)(value)), source);
                case 484:
                    return Read(((global::Belsavel.Game.CardsShownPerPageSettingsMessage)(value)), source);
                case 485:
                    return Read(((global::Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage)(value)), source);
                case 486:
                    // CollectFlashTournamentRewardChangeEventMessage at 486 and
                    // CollectTournamentRewardChangeEventMessage at 488 are change events in
                    // Belsavel.Game.Tournament, not Belsavel.Game.ChangeEvents.
                    // CollectionRewardMessage at 487 sorts between them.
                    return Read(((global::Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage)(value)), source);
                case 487:
                    return Read(((global::Belsavel.Game.Collectibles.CollectionRewardMessage)(value)), source);
                case 488:
                    return Read(((global::Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage)(value)), source);
                case 489:
                    // Keys 489 to 493 are the Complete and Enter change events in
                    // Belsavel.Game.ChangeEvents. EnterFlashTournamentMessage at 494 is a
                    // Belsavel.Game.API type.
                    return Read(((global::Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage)(value)), source);
                case 490:
                    return Read(((global::Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage)(value)), source);
                case 491:
                    return Read(((global::Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage)(value)), source);
                case 492:
                    return Read(((global::Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage)(value)), source);
                case 493:
                    return Read(((global::Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage)(value)), source);
                case 494:
                    return Read(((global::Belsavel.Game.API.EnterFlashTournamentMessage)(value)), source);
                case 495:
                    // FlashTournamentLeaderboardMessage at 495 is in Belsavel.Game.Tournament.
                    // GetFlashTournamentLeaderboardMessage at 504 is a Belsavel.Game.API type, and
                    // UserFlashTournamentLeaderboardMessage at 548 is a further type.
                    return Read(((global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage)(value)), source);
                case 496:
                    return Read(((global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage)(value)), source);
                case 497:
                    // GameCardMessage at 497 sits directly in Belsavel.Game. GameDataMessage,
                    // GameTypeDisplayInfoMessage and GameTypeMessage at 498 to 500 are in
                    // Belsavel.Game.Bingo. GameTypeListMessage is at 564.
                    return Read(((global::Belsavel.Game.GameCardMessage)(value)), source);
                case 498:
                    return Read(((global::Belsavel.Game.Bingo.GameDataMessage)(value)), source);
                case 499:
                    return Read(((global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage)(value)), source);
                case 500:
                    return Read(((global::Belsavel.Game.Bingo.GameTypeMessage)(value)), source);
                case 501:
                    // Keys 501 to 505 are Belsavel.Game.API types. The three GenerateAndStart
                    // names differ only by the words Flash and Tournament, so pick 501, 502 or 503
                    // by the exact name.
                    return Read(((global::Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage)(value)), source);
                case 502:
                    return Read(((global::Belsavel.Game.API.GenerateAndStartBingoGameMessage)(value)), source);
                case 503:
                    return Read(((global::Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage)(value)), source);
                case 504:
                    return Read(((global::Belsavel.Game.API.GetFlashTournamentLeaderboardMessage)(value)), source);
                case 505:
                    return Read(((global::Belsavel.Game.API.GetTournamentLeaderboardsMessage)(value)), source);
                case 506:
                    return Read(((global::Belsavel.Game.GroupedWinPatternsMessage)(value)), source);
                case 507:
                    // Keys 507 to 510 are four Mark change events on two axes. 507 is flash grand
                    // prize, 508 is flash win patterns, 509 is grand prize and 510 is win
                    // patterns.
                    return Read(((global::Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage)(value)), source);
                case 508:
                    return Read(((global::Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage)(value)), source);
                case 509:
                    return Read(((global::Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage)(value)), source);
                case 510:
                    return Read(((global::Belsavel.Game.ChangeEvents.MarkTournamentWinPatternsSeenChangeEventMessage)(value)), source);
                case 511:
                    // The MysteryBox types at 511 and 512 are in Belsavel.Game.MysteryBox, and the
                    // change event at 524 is in its ChangeEvents sub-namespace. The MysteryChest
                    // types at 513 to 515 are a separate family.
                    return Read(((global::Belsavel.Game.MysteryBox.MysteryBoxDataMessage)(value)), source);
                case 512:
                    return Read(((global::Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage)(value)), source);
                case 513:
                    return Read(((global::Belsavel.Game.MysteryChest.MysteryChestPayoutMessage)(value)), source);
                case 514:
                    return Read(((global::Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage)(value)), source);
                case 515:
                    return Read(((global::Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage)(value)), source);
                case 516:
                    // Keys 516 to 520 are the five pathfinding card and tile types. The room asset
                    // data, room and room notice types follow at 521 to 523.
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage)(value)), source);
                case 517:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingCardMessage)(value)), source);
                case 518:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage)(value)), source);
                case 519:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage)(value)), source);
                case 520:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingCardTileMessage)(value)), source);
                case 521:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage)(value)), source);
                case 522:
                    return Read(((global::Belsavel.Game.Pathfinding.PathfindingRoomMessage)(value)), source);
                case 523:
                    return Read(((global::Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage)(value)), source);
                case 524:
                    return Read(((global::Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage)(value)), source);
                case 525:
                    // PollingResponseMessage at 525 sits directly in Belsavel.Game and sorts
                    // between the pathfinding and power-up types.
                    return Read(((global::Belsavel.Game.PollingResponseMessage)(value)), source);
                case 526:
                    // Keys 526 to 530 are Belsavel.Game.PowerUps types. PowerUpPackageListsMessage
                    // at 528 ends in the plural Lists but sits among the single types rather than
                    // with the list wrappers.
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage)(value)), source);
                case 527:
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpMessage)(value)), source);
                case 528:
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpPackageListsMessage)(value)), source);
                case 529:
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpPackageMessage)(value)), source);
                case 530:
                    return Read(((global::Belsavel.Game.PowerUps.PowerUpQuantityMessage)(value)), source);
                case 531:
                    return Read(((global::Belsavel.Game.Bingo.PowerUpUseMessage)(value)), source);
                case 532:
                    // RoomMessage at 532 and RoomRewardMessage at 533 sit directly in
                    // Belsavel.Game. SetTournamentUserNameMessage at 534 is in Belsavel.Game.API.
                    return Read(((global::Belsavel.Game.RoomMessage)(value)), source);
                case 533:
                    return Read(((global::Belsavel.Game.RoomRewardMessage)(value)), source);
                case 534:
                    return Read(((global::Belsavel.Game.API.SetTournamentUserNameMessage)(value)), source);
                case 535:
                    return Read(((global::Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage)(value)), source);
                case 536:
                    // The Bingo types at 536 to 540 include SpecialTileDistributionMessage and
                    // SpecialTileMessage. SpecialTileListMessage at 107 shares the SpecialTile
                    // stem.
                    return Read(((global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage)(value)), source);
                case 537:
                    return Read(((global::Belsavel.Game.Bingo.SoundDefinitionMessage)(value)), source);
                case 538:
                    return Read(((global::Belsavel.Game.Bingo.SpecialTileDistributionMessage)(value)), source);
                case 539:
                    return Read(((global::Belsavel.Game.Bingo.SpecialTileMessage)(value)), source);
                case 540:
                    return Read(((global::Belsavel.Game.Bingo.TipStateMessage)(value)), source);
                case 541:
                    // Keys 541 to 545 are tournament data types in Belsavel.Game.Tournament.
                    // UpdateFlashTournamentsMessage at 546 is an API type that sorts between them
                    // and the User tournament types.
                    return Read(((global::Belsavel.Game.Tournament.TournamentDataMessage)(value)), source);
                case 542:
                    return Read(((global::Belsavel.Game.Tournament.TournamentGroupDataMessage)(value)), source);
                case 543:
                    return Read(((global::Belsavel.Game.Tournament.TournamentLeaderboardMessage)(value)), source);
                case 544:
                    return Read(((global::Belsavel.Game.Tournament.TournamentRoomDataMessage)(value)), source);
                case 545:
                    return Read(((global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage)(value)), source);
                case 546:
                    return Read(((global::Belsavel.Game.API.UpdateFlashTournamentsMessage)(value)), source);
                case 547:
                    // Keys 547 to 556 are the User tournament types. The flash ones are at 547 to
                    // 549 and the regular ones at 552 to 556, with the user room collection and
                    // mastery types at 550 and 551 sorted between them.
                    return Read(((global::Belsavel.Game.Tournament.UserFlashTournamentDataMessage)(value)), source);
                case 548:
                    return Read(((global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage)(value)), source);
                case 549:
                    return Read(((global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage)(value)), source);
                case 550:
                    return Read(((global::Belsavel.Game.Collectibles.UserRoomCollectionMessage)(value)), source);
                case 551:
                    return Read(((global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage)(value)), source);
                case 552:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentDataMessage)(value)), source);
                case 553:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage)(value)), source);
                case 554:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentMatchMessage)(value)), source);
                case 555:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentRewardMessage)(value)), source);
                case 556:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage)(value)), source);
                case 557:
                    // VisitRoomChangeEventMessage at 557 and
                    // VisitTournamentGroupChangeEventMessage at 558 are separate from the Visited
                    // id lists at 111 and 112.
                    return Read(((global::Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage)(value)), source);
                case 558:
                    return Read(((global::Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage)(value)), source);
                case 559:
                    // WaitingTipMessage at 559 and TipStateMessage at 540 are both Bingo types.
                    // WaitingTipListMessage is at 568.
                    return Read(((global::Belsavel.Game.Bingo.WaitingTipMessage)(value)), source);
                case 560:
                    return Read(((global::Belsavel.Game.Slots.WinningSymbolMessage)(value)), source);
                case 561:
                    return Read(((global::Belsavel.Game.Slots.WinningSymbolsForPayoutMessage)(value)), source);
                case 562:
                    // WinPatternMessage at 562 is in Belsavel.Game.Bingo, while
                    // GroupedWinPatternsMessage at 506 sits directly in Belsavel.Game.
                    // WinPatternListMessage is at 569.
                    return Read(((global::Belsavel.Game.Bingo.WinPatternMessage)(value)), source);
                case 563:
                    // Key 563 ends the game block. WorldMessage shares its name with
                    // WorldListMessage at 115.
                    return Read(((global::Belsavel.Game.WorldMessage)(value)), source);
                // Keys 564 to 569 are more list wrappers, placed after the game messages for the
                // same reason as 459 to 464.
                case 564:
                    // These six lists are sorted by name among themselves. Each has a single-named
                    // type in the game block: 500, 537, 549, 555, 559 and 562.
                    return Read(((global::Belsavel.Game.Bingo.GameTypeListMessage)(value)), source);
                case 565:
                    return Read(((global::Belsavel.Game.Bingo.SoundDefinitionListMessage)(value)), source);
                case 566:
                    return Read(((global::Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage)(value)), source);
                case 567:
                    return Read(((global::Belsavel.Game.Tournament.UserTournamentRewardListMessage)(value)), source);
                case 568:
                    return Read(((global::Belsavel.Game.Bingo.WaitingTipListMessage)(value)), source);
                case 569:
                    return Read(((global::Belsavel.Game.Bingo.WinPatternListMessage)(value)), source);
                // Keys 570 to 576 pass the caller's value and the ProtoReader, in the same order
                // as the typed Read calls, to _570 through _576. Whatever the helper returns, null
                // included, is returned unchanged. Each helper's name ends in its own key.
                case 570:
                    // From key 570 on, dispatch goes to a separate helper method instead of a
                    // typed Read overload. The value goes in untyped, so any type check for these
                    // keys happens inside that helper, not here. Adding a typed case here for one
                    // of these keys would bypass that helper.
                    return _570(value, source);
                // C# rejects two case labels with the same constant, so no key can be claimed
                // twice in this switch. It does not catch one type appearing under two keys, or a
                // type cast under a key other than the one it is registered under.
                case 571:
                    return _571(value, source);
                case 572:
                    return _572(value, source);
                case 573:
                    return _573(value, source);
                case 574:
                    return _574(value, source);
                case 575:
                    return _575(value, source);
                case 576:
                    // Key 576 is the highest handled key. Keys such as 577, -1 or int.MaxValue
                    // match no case, leave the switch and reach the final return null without
                    // reading from source or touching value.
                    return _576(value, source);
            }
            // Reached only when the key is outside 0 to 576. Callers get null rather than an
            // exception, so a null result can mean an unknown key; it is not proof that the stream
            // was empty.
            return null;
        }
    }
}
