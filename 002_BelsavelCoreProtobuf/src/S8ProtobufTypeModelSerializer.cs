/*
 * Routes protobuf-net serialization for a custom type model to typed writers. The library supplies
 * an integer key for a value's type, and the switch casts the object back to that type so the call
 * binds to its Write overload. Keys run from 0 to 576 in blocks: maps and schedules, dictionary
 * wrappers, list wrappers, a long run of single messages, more lists, a run of Game-namespace
 * messages, and a closing group of seven types. A value that is not of the keyed type makes the
 * cast throw, and a key with no case writes nothing. The writer is passed on and never touched
 * here.
 */
namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Overrides the protobuf-net TypeModel hook that receives a key already resolved from the
        /// value's type. The value arrives as object, so each case casts it before calling Write.
        /// Without the cast, the call would bind on the static type object rather than on the
        /// message type. The cast also catches a key paired with the wrong object. Nothing here
        /// touches dest beyond handing it on, so any framing the caller has started, and any
        /// flushing, stays with the caller and the chosen Write.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
        {
            // The switch is the whole key-to-type table: 577 keys, 0 through 576, each with its
            // own case. There is no default branch. A key outside that range, such as -1 or 577,
            // matches nothing, and the method returns having written nothing and thrown nothing,
            // so the caller gets no sign the value was skipped. C# rejects a duplicate case label
            // at compile time, so a new type needs a fresh key. Renumbering an existing case would
            // send values carrying the old key to a different cast.
            switch (key)
            {
                // Keys 0 to 17 are small map, list and schedule wrappers from many namespaces.
                // They are ordered by simple type name, from AppStringsMessage to
                // UserScheduledItemGrantsPerScheduleMessage, and the namespace plays no part in
                // the order. Every case in the switch keeps the same shape of cast, call and
                // break. The braces only open a scope that declares nothing.
                case 0:
                {
                    // Worked case: key 0 with an AppStringsMessage instance casts cleanly and
                    // reaches the overload for that type. Key 0 with an instance of an unrelated
                    // class throws InvalidCastException at the cast, before dest receives a byte.
                    // Where the target is a class, a null value passes the cast unchanged, and the
                    // overload receives null.
                    Write((Belsavel.Core.GameContext.AppStringsMessage)value, dest);
                    // C# does not let control fall from one case into the next, so each block ends
                    // in break. Leaving it out is a compile error, not a slide into the following
                    // key's Write.
                    break;
                }

                case 1:
                {
                    // Key 1's type comes from the CellBoard namespace, while key 0's comes from
                    // Core.GameContext. Every cast spells out the full path, so two types that
                    // share a simple name in different namespaces cannot be confused here.
                    Write((Belsavel.CellBoard.CTAInfoMessage)value, dest);
                    break;
                }

                case 2:
                {
                    // This type's name ends in List, not ListMessage, and is used exactly as
                    // declared. A separate GameCurrencyExchangeRateMessage has key 216, so a
                    // single rate can be dispatched without this wrapper.
                    Write((Belsavel.Currency.GameCurrencyExchangeRateList)value, dest);
                    break;
                }

                case 3:
                {
                    Write((Belsavel.CurrencyShop.GrantsItemForIapMessage)value, dest);
                    break;
                }

                case 4:
                {
                    Write((Belsavel.Items.ItemGrantScheduleMessage)value, dest);
                    break;
                }

                case 5:
                {
                    // ItemGrantSchedulesMessage at key 5 differs from key 4's type by one trailing
                    // letter. When a case is copied to add a type, that letter is the whole
                    // difference between two casts. A slip would make every value of the intended
                    // type throw at its own key.
                    Write((Belsavel.Items.ItemGrantSchedulesMessage)value, dest);
                    break;
                }

                case 6:
                {
                    // Keys 6 and 7 hold the two leaderboard map wrappers. The types with the same
                    // stems and no Map suffix, LevelsLeaderboardFriendMessage and
                    // LevelsLeaderboardLevelMessage, sit at 268 and 269, beside
                    // LevelsLeaderboardMessage at 270.
                    Write((Belsavel.Levels.LevelsLeaderboardFriendMapMessage)value, dest);
                    break;
                }

                case 7:
                {
                    Write((Belsavel.Levels.LevelsLeaderboardLevelMapMessage)value, dest);
                    break;
                }

                case 8:
                {
                    // Core.Initialization supplies this map and, further down, keys 123, 312, 313
                    // and 571. Types from one namespace are spread through the table by name, not
                    // gathered together, so a type's key cannot be found by looking near its
                    // namespace neighbours.
                    Write((Belsavel.Core.Initialization.PrefabPreloadMapMessage)value, dest);
                    break;
                }

                case 9:
                {
                    // Keys 9 to 11 come from the ReplayEvent namespace. Several more of its single
                    // messages sit between 339 and 350, and its list wrappers take 84 to 87.
                    Write((Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage)value, dest);
                    break;
                }

                case 10:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage)value, dest);
                    break;
                }

                case 11:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage)value, dest);
                    break;
                }

                case 12:
                {
                    // The quest progress map shares its stem with QuestProgressMessage at key 327.
                    // Both belong to Core.GameContext, which also supplies the quest dictionary at
                    // 44 and the quest list at 83.
                    Write((Belsavel.Core.GameContext.SharedQuestProgressMapMessage)value, dest);
                    break;
                }

                case 13:
                {
                    // The Shop namespace's product types take three separate keys: this map at 13,
                    // StoreProductMessage at 403 and StoreProductListMessage at 464. A list of
                    // products sent under key 13 would fail the cast.
                    Write((Belsavel.Shop.StoreProductTypeToMapMessage)value, dest);
                    break;
                }

                case 14:
                {
                    // TrackingPreferenceMessage and TrackingPreferenceDetailsMessage at key 411
                    // are distinct types, both directly in Core.AppConstants. The longer one is
                    // not nested in the shorter, because its path has no extra segment.
                    Write((Belsavel.Core.AppConstants.TrackingPreferenceMessage)value, dest);
                    break;
                }

                case 15:
                {
                    // UserDefinedNodesMessage here and UserDefinedNodeMessage at 437 differ only
                    // by the plural s, and each owns its own key.
                    Write((Belsavel.DecorationNodes.UserDefinedNodesMessage)value, dest);
                    break;
                }

                case 16:
                {
                    // Keys 16 and 17 are the two UserScheduledItemGrants wrappers. The
                    // per-threshold type at 448 spells Grant in the singular, and
                    // ItemGrantsAtThresholdMessage at 245 is another type again. Each name has to
                    // be copied letter for letter, because the cast accepts only the exact type it
                    // names.
                    Write((Belsavel.Items.UserScheduledItemGrantsMessage)value, dest);
                    break;
                }

                case 17:
                {
                    Write((Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage)value, dest);
                    break;
                }

                // Keys 18 to 59 are dictionary wrappers, ordered by simple type name from
                // ActiveOrdersDictionaryMessage to UserTutorialProgressDictionaryMessage. The
                // unqualified ones keyed by int or string fall into that order by name among the
                // namespaced ones.
                case 18:
                {
                    // ActiveOrdersDictionaryMessage and UserActiveOrdersPerBoardDictionaryMessage
                    // at 53 both come from OrderBoard, yet they sit 35 keys apart. The User prefix
                    // places the second near the end of the dictionary run.
                    Write((Belsavel.OrderBoard.ActiveOrdersDictionaryMessage)value, dest);
                    break;
                }

                case 19:
                {
                    // This dictionary's Social namespace fills keys 126 to 130 with its request
                    // types. AppRequestInfoMessage is at 128 and AppRequestInfoGroupMessage at
                    // 127.
                    Write((Belsavel.Social.AppRequestInfoDictionaryMessage)value, dest);
                    break;
                }

                case 20:
                {
                    // AssetMetaInfoDictionaryMessage is written without a namespace. C# resolves
                    // it by searching the enclosing namespaces from the innermost outward and
                    // takes the first match. Moving this class to another namespace, or adding a
                    // same-named type nearer in that chain, could change which type this cast
                    // names. AssetMetaInfoMessage at 133 carries its full path instead.
                    Write((AssetMetaInfoDictionaryMessage)value, dest);
                    break;
                }

                case 21:
                {
                    // Key 21's wrapper is the plural BundlePacks. The singular BundlePackMessage
                    // is at 141 and BundlePacksInfoMessage at 143, so the s decides which of three
                    // types the cast expects.
                    Write((Belsavel.BundlePacks.BundlePacksDictionaryMessage)value, dest);
                    break;
                }

                case 22:
                {
                    // Market supplies this dictionary, CategorySlotMessage at 151 and
                    // CategorySubcategoryPairMessage at 152. These are its only keys in the table.
                    Write((Belsavel.Market.CategorySlotDictionaryMessage)value, dest);
                    break;
                }

                case 23:
                {
                    Write((Belsavel.CurrencyShop.CoinPackageDictionaryMessage)value, dest);
                    break;
                }

                case 24:
                {
                    // Crafting supplies this dictionary and, at 169 to 171, CraftMessage,
                    // CraftPartMessage and CraftProductMessage. A value of any of them must arrive
                    // with its own key, because none of these casts accepts another's class unless
                    // one derives from it.
                    Write((Belsavel.Crafting.CraftDictionaryMessage)value, dest);
                    break;
                }

                case 25:
                {
                    // Besides this dictionary, the only EndGameBundles type keyed here is
                    // EndGameBundleInfoMessage at 189. No plain EndGameBundleMessage has a case.
                    Write((Belsavel.EndGameBundles.EndGameBundleDictionaryMessage)value, dest);
                    break;
                }

                case 26:
                {
                    // The entity dictionary and EntityMessage at 192 both come from Items. Either
                    // can be dispatched on its own, since each has its own case.
                    Write((Belsavel.Items.EntityDictionaryMessage)value, dest);
                    break;
                }

                case 27:
                {
                    // Expansion types are spread out. This dictionary (27) and
                    // UserExpansionDictionaryMessage (54) are in the dictionary run, and
                    // ExpansionMessage (196) and UserExpansionMessage (438) are in the single run.
                    // The add and fertilize expansion change events sit at 118 and 209 under
                    // CellBoard.ChangeEvents.
                    Write((Belsavel.CellBoard.ExpansionDictionaryMessage)value, dest);
                    break;
                }

                case 28:
                {
                    // Key 28's dictionary and the single type at key 198 share a name stem, and
                    // both live in Core.GameContext.
                    Write((Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage)value, dest);
                    break;
                }

                case 29:
                {
                    // The GlobalCraftQueue namespace contributes keys 29, 55, 191, 210, 227, 402,
                    // 426, 440 and 441. Its dictionaries sit here, and its change events and
                    // single messages sit in the later single run.
                    Write((Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage)value, dest);
                    break;
                }

                case 30:
                {
                    // GlobalEvents lives under LimitedTimeEvents. Its list wrappers are at 68 to
                    // 70 and its single messages at 228 to 233.
                    // SendClientGlobalEventProgressStateChangeEventMessage at 370 belongs to
                    // Core.ChangeEvents instead.
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage)value, dest);
                    break;
                }

                case 31:
                {
                    // IntToCostMessageDictionaryMessage is the only int-keyed dictionary with a
                    // namespace path, Currency. Those from 32 to 37 are unqualified. Its name
                    // embeds CostMessage, the type at key 168.
                    Write((Belsavel.Currency.IntToCostMessageDictionaryMessage)value, dest);
                    break;
                }

                case 32:
                {
                    // Keys 32 to 37, the string-keyed ones at 49 to 52, and IntArrayMessage (243),
                    // SelfDescribingProtobufMessage (365), StringArrayMessage (406) and
                    // Vector3Message (453) all name their types without a namespace. Each resolves
                    // through the enclosing namespaces, so they depend on this class staying in
                    // Core.Protobuf.
                    Write((IntToDoubleDictionaryMessage)value, dest);
                    break;
                }

                case 33:
                {
                    Write((IntToFloatDictionaryMessage)value, dest);
                    break;
                }

                case 34:
                {
                    // IntToIntArrayDictionaryMessage comes before IntToIntDictionaryMessage
                    // because names are compared letter by letter and A sorts before D. The order
                    // is cosmetic: the number on each case, not its position in the switch, is
                    // what a caller's key must equal.
                    Write((IntToIntArrayDictionaryMessage)value, dest);
                    break;
                }

                case 35:
                {
                    Write((IntToIntDictionaryMessage)value, dest);
                    break;
                }

                case 36:
                {
                    // The array stems of keys 34 and 36 match IntArrayMessage at 243 and
                    // StringArrayMessage at 406. Each array message has its own key and can be
                    // written alone.
                    Write((IntToStringArrayDictionaryMessage)value, dest);
                    break;
                }

                case 37:
                {
                    Write((IntToStringDictionaryMessage)value, dest);
                    break;
                }

                case 38:
                {
                    // Items supplies this dictionary and ItemMessage, ItemPartMessage and
                    // ItemQuantityMessage at 247 to 249. The next key, ItemLootDictionaryMessage,
                    // and ItemLootMessage at 246 belong to Loot. Adjacent keys do not imply a
                    // shared namespace.
                    Write((Belsavel.Items.ItemDictionaryMessage)value, dest);
                    break;
                }

                case 39:
                {
                    Write((Belsavel.Loot.ItemLootDictionaryMessage)value, dest);
                    break;
                }

                case 40:
                {
                    // This reward dictionary is the only KingOfTheHill key in the dictionary run.
                    // Its lists are at 73 to 75, and most of its single messages are at 253 to
                    // 264, some under a further DisplayNotice namespace.
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage)value, dest);
                    break;
                }

                case 41:
                {
                    // Levels supplies the dictionaries at 41 and 42, whose single types are
                    // LevelDataMessage at 265 and LevelProgressMessage at 266.
                    // LevelScheduleMessage at 267 sits between those and the leaderboard types,
                    // but it comes directly from Core, not Levels.
                    Write((Belsavel.Levels.LevelDataDictionaryMessage)value, dest);
                    break;
                }

                case 42:
                {
                    Write((Belsavel.Levels.LevelProgressDictionaryMessage)value, dest);
                    break;
                }

                case 43:
                {
                    // The Energy namespace has two keys: this dictionary and
                    // OutOfEnergyPromotionMessage at 302.
                    Write((Belsavel.Energy.OutOfEnergyPromotionDictionaryMessage)value, dest);
                    break;
                }

                case 44:
                {
                    // Quest values have three wrappers: this dictionary (44), QuestListMessage
                    // (83) and the single QuestMessage (326). A list and a dictionary of the same
                    // stem are separate types, so a value of one cannot be sent under the other's
                    // key.
                    Write((Belsavel.Core.GameContext.QuestDictionaryMessage)value, dest);
                    break;
                }

                case 45:
                {
                    // The ReplayEvent reward tier dictionary parallels the GlobalEvents one at key
                    // 30 in name only. They come from different namespaces and take unrelated
                    // keys.
                    Write((Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage)value, dest);
                    break;
                }

                case 46:
                {
                    // The RewardedVideoAds namespace spreads over keys 46, 47, 57, 355 to 360 and
                    // 447. GrantRewardedVideoAdsRewardChangeEventMessage at 235 shares the stem
                    // but belongs to Core.ChangeEvents.
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage)value, dest);
                    break;
                }

                case 47:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage)value, dest);
                    break;
                }

                case 48:
                {
                    // UserStat supplies this dictionary and UserStatSubkeyDictionaryMessage at 58.
                    // Neither has a single-message counterpart among the cases.
                    Write((Belsavel.UserStat.SharedUserStatDictionaryMessage)value, dest);
                    break;
                }

                case 49:
                {
                    // Keys 49 to 52 are the unqualified string-keyed dictionaries. Their value
                    // types appear in the names as Bool, Float, Int and String, and the names are
                    // ordered alphabetically by those value types.
                    Write((StringToBoolDictionaryMessage)value, dest);
                    break;
                }

                case 50:
                {
                    Write((StringToFloatDictionaryMessage)value, dest);
                    break;
                }

                case 51:
                {
                    Write((StringToIntDictionaryMessage)value, dest);
                    break;
                }

                case 52:
                {
                    Write((StringToStringDictionaryMessage)value, dest);
                    break;
                }

                // Keys 53 to 59 close the dictionary run with the User-prefixed wrappers. They are
                // again ordered by name across namespaces: OrderBoard, CellBoard,
                // GlobalCraftQueue, CellBoard again, RewardedVideoAds, UserStat and Tutorials.
                case 53:
                {
                    Write((Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage)value, dest);
                    break;
                }

                case 54:
                {
                    Write((Belsavel.CellBoard.UserExpansionDictionaryMessage)value, dest);
                    break;
                }

                case 55:
                {
                    Write((Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage)value, dest);
                    break;
                }

                case 56:
                {
                    // UserItemDictionaryMessage and UserItemMessage at 443 both come from
                    // CellBoard. The Game namespace's AppUserItemListMessage at 99 is a separate
                    // type with no relation these casts can see.
                    Write((Belsavel.CellBoard.UserItemDictionaryMessage)value, dest);
                    break;
                }

                case 57:
                {
                    Write((Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage)value, dest);
                    break;
                }

                case 58:
                {
                    Write((Belsavel.UserStat.UserStatSubkeyDictionaryMessage)value, dest);
                    break;
                }

                case 59:
                {
                    // The tutorial progress dictionary's single type is
                    // UserTutorialProgressMessage at 450.
                    // TutorialProgressUpdatedChangeEventMessage at 421 is a different type from
                    // the same Tutorials namespace.
                    Write((Belsavel.Tutorials.UserTutorialProgressDictionaryMessage)value, dest);
                    break;
                }

                // Keys 60 to 92 are list wrappers, ordered by simple type name from
                // CellBoardItemListMessage to UserLootTrackingListMessage. Most have a type with
                // the same stem and no List suffix further down, under a different key.
                case 60:
                {
                    // This list and CellBoardItemMessage at 153 both come from Items, not
                    // CellBoard, despite the name. Only the namespace written in the cast counts.
                    Write((Belsavel.Items.CellBoardItemListMessage)value, dest);
                    break;
                }

                case 61:
                {
                    Write((Belsavel.CellBoard.CellCraftQueueListMessage)value, dest);
                    break;
                }

                case 62:
                {
                    // DecorationNodes supplies the node and node-type lists here and at 63, and
                    // the node, entry and type singles at 176 to 178. UserDefinedNodesMessage (15)
                    // and UserDefinedNodeMessage (437) come from the same namespace.
                    Write((Belsavel.DecorationNodes.DecorationNodeListMessage)value, dest);
                    break;
                }

                case 63:
                {
                    Write((Belsavel.DecorationNodes.DecorationNodeTypeListMessage)value, dest);
                    break;
                }

                case 64:
                {
                    // Key 64 is the only type from the UI namespace.
                    // ReplayEventDisplayInfoHelpListMessage at 84 has a similar stem but comes
                    // from ReplayEvent, and neither list has a single type of the same stem among
                    // the cases.
                    Write((Belsavel.UI.DisplayInfoHelpListMessage)value, dest);
                    break;
                }

                case 65:
                {
                    // Currency spreads its types across the table. GameCurrencyMessage is at 217,
                    // the amount and amount-group types at 214 and 215, and the exchange rate at
                    // 216 with its list at 2. The user currency cap list and currency list are at
                    // 90 and 91, and the cap itself at 439.
                    Write((Belsavel.Currency.GameCurrencyListMessage)value, dest);
                    break;
                }

                case 66:
                {
                    // Gate supplies these two lists and the gate, pass-options and progress
                    // singles at 219 to 221. The pass and reach change events at 304 and 334 come
                    // from Core.ChangeEvents.
                    Write((Belsavel.Gate.GateListMessage)value, dest);
                    break;
                }

                case 67:
                {
                    Write((Belsavel.Gate.GateProgressListMessage)value, dest);
                    break;
                }

                case 68:
                {
                    // The three GlobalEvents lists at 68 to 70 have singles of the same stem at
                    // 230, 231 and 232.
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage)value, dest);
                    break;
                }

                case 69:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage)value, dest);
                    break;
                }

                case 70:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage)value, dest);
                    break;
                }

                case 71:
                {
                    // ItemListMessage from Items and AppItemListMessage at 98 from Game.Items are
                    // unrelated types. One cannot stand in for the other under either key.
                    Write((Belsavel.Items.ItemListMessage)value, dest);
                    break;
                }

                case 72:
                {
                    // ItemQuantityListMessage pairs by stem with ItemQuantityMessage at 249.
                    // PowerUpQuantityMessage at 530 is a separate Game.PowerUps type.
                    Write((Belsavel.Items.ItemQuantityListMessage)value, dest);
                    break;
                }

                case 73:
                {
                    // The KingOfTheHill lists at 73 to 75 have singles of the same stem at 253,
                    // 260 and 263.
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage)value, dest);
                    break;
                }

                case 74:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage)value, dest);
                    break;
                }

                case 75:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage)value, dest);
                    break;
                }

                case 76:
                {
                    // LimitedTimeEvents (76, 77) and LimitedTimeSpaces (78) are different
                    // namespaces that sit side by side because their names sort together. Their
                    // single types are at 271, 272 and 274.
                    Write((Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage)value, dest);
                    break;
                }

                case 77:
                {
                    Write((Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage)value, dest);
                    break;
                }

                case 78:
                {
                    Write((Belsavel.LimitedTimeSpaces.LimitedTimeSpaceListMessage)value, dest);
                    break;
                }

                case 79:
                {
                    // No LootDropMessage has a case. The nearest names are BaseLootDropMessage at
                    // 134, and LootDropItemRewardMessage and LootDropKeyRewardMessage at 283 and
                    // 284. The entry and pool lists at 80 and 81 pair with 285 and 286.
                    Write((Belsavel.Loot.LootDropListMessage)value, dest);
                    break;
                }

                case 80:
                {
                    Write((Belsavel.Loot.LootEntryListMessage)value, dest);
                    break;
                }

                case 81:
                {
                    Write((Belsavel.Loot.LootPoolListMessage)value, dest);
                    break;
                }

                case 82:
                {
                    // Puzzle supplies this list, its reward item at 323, the save messages at 363
                    // and 364, and the tile types at 408 and 409. ReplayEventNoticeMessage at 344
                    // lives in the separate Puzzle.DisplayNotice namespace.
                    Write((Belsavel.Puzzle.PuzzleItemRewardListMessage)value, dest);
                    break;
                }

                case 83:
                {
                    Write((Belsavel.Core.GameContext.QuestListMessage)value, dest);
                    break;
                }

                case 84:
                {
                    // Keys 84 to 87 are the ReplayEvent lists. Their single types are at 342, 343
                    // and 349, while key 84 has none.
                    Write((Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage)value, dest);
                    break;
                }

                case 85:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage)value, dest);
                    break;
                }

                case 86:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventListMessage)value, dest);
                    break;
                }

                case 87:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventProgressListMessage)value, dest);
                    break;
                }

                case 88:
                {
                    // TutorialListMessage pairs with TutorialMessage at 420, inside the unbroken
                    // Tutorials block from 412 to 423.
                    Write((Belsavel.Tutorials.TutorialListMessage)value, dest);
                    break;
                }

                case 89:
                {
                    // The offer-count list pairs with UserBundlePackOfferCountMessage at 434, next
                    // to UserBundlePackMessage at 433.
                    Write((Belsavel.BundlePacks.UserBundlePackOfferCountListMessage)value, dest);
                    break;
                }

                case 90:
                {
                    // Key 90 pairs with UserGameCurrencyCapMessage at 439. Key 91 has no single
                    // type of the same stem among the cases.
                    Write((Belsavel.Currency.UserGameCurrencyCapListMessage)value, dest);
                    break;
                }

                case 91:
                {
                    Write((Belsavel.Currency.UserGameCurrencyListMessage)value, dest);
                    break;
                }

                case 92:
                {
                    // The last list in this run pairs with UserLootTrackingMessage at 444.
                    Write((Belsavel.Loot.UserLootTrackingListMessage)value, dest);
                    break;
                }

                // Keys 93 to 115 all come from the Game namespace or its children. They are three
                // schedules and a power-up dictionary, then list wrappers in name order from
                // AppFriendProfileListMessage to WorldListMessage.
                case 93:
                {
                    Write((Belsavel.Game.DailyBonusScheduleMessage)value, dest);
                    break;
                }

                case 94:
                {
                    // Keys 94 and 95 are the two tournament schedules. CardCapScheduleMessage at
                    // 481 and DailyBonusScheduleMessage at 93 are schedules in Game itself,
                    // outside Game.Tournament.
                    Write((Belsavel.Game.Tournament.TournamentCostScheduleMessage)value, dest);
                    break;
                }

                case 95:
                {
                    Write((Belsavel.Game.Tournament.TournamentRewardScheduleMessage)value, dest);
                    break;
                }

                case 96:
                {
                    // Game.PowerUps supplies this dictionary, the list at 104 and the singles at
                    // 526 to 530. The power-up use types at 105 and 531 come from Game.Bingo, and
                    // the power-up package purchase event at 480 comes from
                    // Game.PowerUp.ChangeEvents, singular.
                    Write((Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage)value, dest);
                    break;
                }

                case 97:
                {
                    // In Game.Social.Message the last segment is a namespace, not a type.
                    // AppFriendProfileMessage at 467 comes from the same namespace.
                    Write((Belsavel.Game.Social.Message.AppFriendProfileListMessage)value, dest);
                    break;
                }

                case 98:
                {
                    // This list comes from Game.Items, while AppItemMessage at 469 sits directly
                    // in Game. Shortening either path to match the other would name a different
                    // type, or one that is not declared.
                    Write((Belsavel.Game.Items.AppItemListMessage)value, dest);
                    break;
                }

                case 99:
                {
                    Write((Belsavel.Game.AppUserItemListMessage)value, dest);
                    break;
                }

                case 100:
                {
                    // BingoEvents and Bingo are different Game namespaces. BingoEventListMessage
                    // and its singles at 473 to 475 come from the former, and most Bingo gameplay
                    // types from the latter.
                    Write((Belsavel.Game.BingoEvents.BingoEventListMessage)value, dest);
                    break;
                }

                case 101:
                {
                    // Game.Collectibles supplies the reward list here, CollectionRewardMessage at
                    // 487, and the user room collection pair at 109 and 550.
                    Write((Belsavel.Game.Collectibles.CollectionRewardListMessage)value, dest);
                    break;
                }

                case 102:
                {
                    // MysteryChest (102, 513 to 515) and MysteryBox (511, 512, 524) are separate
                    // Game namespaces with similar names. A value of one never passes the other's
                    // cast.
                    Write((Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage)value, dest);
                    break;
                }

                case 103:
                {
                    // Game.Pathfinding supplies this list and 516 to 523. Its notice type at 523
                    // comes from a DisplayNotice namespace nested under Pathfinding.
                    Write((Belsavel.Game.Pathfinding.PathfindingRoomListMessage)value, dest);
                    break;
                }

                case 104:
                {
                    Write((Belsavel.Game.PowerUps.PowerUpListMessage)value, dest);
                    break;
                }

                case 105:
                {
                    // PowerUpUseListMessage and PowerUpUseMessage at 531 come from Game.Bingo, not
                    // Game.PowerUps.
                    Write((Belsavel.Game.Bingo.PowerUpUseListMessage)value, dest);
                    break;
                }

                case 106:
                {
                    // RoomListMessage pairs with RoomMessage at 532. RoomRewardMessage at 533 and
                    // the room visit event at 557 come from Game, and room mastery from
                    // Game.RoomMastery at 110 and 551.
                    Write((Belsavel.Game.RoomListMessage)value, dest);
                    break;
                }

                case 107:
                {
                    // SpecialTileListMessage pairs with SpecialTileMessage at 539.
                    // SpecialTileDistributionMessage at 538 is a separate Bingo type.
                    Write((Belsavel.Game.Bingo.SpecialTileListMessage)value, dest);
                    break;
                }

                case 108:
                {
                    // The tournament leaderboard list pairs with TournamentLeaderboardMessage at
                    // 543. The flash leaderboard at 495 and the two user leaderboard types at 548
                    // and 553 are distinct types.
                    Write((Belsavel.Game.Tournament.TournamentLeaderboardListMessage)value, dest);
                    break;
                }

                case 109:
                {
                    Write((Belsavel.Game.Collectibles.UserRoomCollectionListMessage)value, dest);
                    break;
                }

                case 110:
                {
                    Write((Belsavel.Game.RoomMastery.UserRoomMasteryListMessage)value, dest);
                    break;
                }

                case 111:
                {
                    // Keys 111 and 112 are id lists with no single type of the same stem. The
                    // visit change events at 557 and 558 come from Game.ChangeEvents.
                    Write((Belsavel.Game.Bingo.VisitedRoomIdListMessage)value, dest);
                    break;
                }

                case 112:
                {
                    Write((Belsavel.Game.Bingo.VisitedTournamentGroupIdListMessage)value, dest);
                    break;
                }

                case 113:
                {
                    // Game.Slots supplies these two lists and their singles at 560 and 561. These
                    // four are its only keys.
                    Write((Belsavel.Game.Slots.WinningSymbolListMessage)value, dest);
                    break;
                }

                case 114:
                {
                    Write((Belsavel.Game.Slots.WinningSymbolsForPayoutListMessage)value, dest);
                    break;
                }

                case 115:
                {
                    // WorldListMessage pairs with WorldMessage at 563. The WorldEvent namespace,
                    // at 148, 338, 451, 457 and 458, is unrelated despite the shared prefix.
                    Write((Belsavel.Game.WorldListMessage)value, dest);
                    break;
                }

                // Keys 116 to 458 are single messages, largely in name order regardless of
                // namespace, from AcceptRequestChangeEventMessage to WorldEventMessage. Keys are
                // dense, so a type inserted into the middle of this run would shift every later
                // number and break any caller still using the old keys.
                case 116:
                {
                    // Social.ChangeEvents and Core.ChangeEvents are separate namespaces that both
                    // hold change-event types. Key 116 comes from the first and 117 from the
                    // second, so read each namespace from its cast, never from its neighbours.
                    Write((Belsavel.Social.ChangeEvents.AcceptRequestChangeEventMessage)value, dest);
                    break;
                }

                case 117:
                {
                    Write((Belsavel.Core.ChangeEvents.AddCellChangeEventMessage)value, dest);
                    break;
                }

                case 118:
                {
                    // AddExpansionChangeEventMessage comes from CellBoard.ChangeEvents, a third
                    // change-event namespace, placed among Core.ChangeEvents types by name alone.
                    Write((Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage)value, dest);
                    break;
                }

                case 119:
                {
                    Write((Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage)value, dest);
                    break;
                }

                case 120:
                {
                    Write((Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage)value, dest);
                    break;
                }

                // Keys 121, 124 and 234 are store transaction types from the Shop namespace.
                // CachedTransactionMessage is at 149, its list at 459, and
                // StoreTransactionResponseMessage at 404.
                case 121:
                {
                    Write((Belsavel.Shop.AmazonMarketTransactionMessage)value, dest);
                    break;
                }

                case 122:
                {
                    // The DisplayNotice namespace supplies keys 122, 142, 172, 183, 184, 186, 204,
                    // 287, 332, 333 and 452. The DisplayNotice namespaces nested under
                    // KingOfTheHill, Puzzle, ReactExperience, Game and Game.Pathfinding are
                    // different namespaces entirely.
                    Write((Belsavel.DisplayNotice.AnnouncementNoticeMessage)value, dest);
                    break;
                }

                case 123:
                {
                    Write((Belsavel.Core.Initialization.AppConfigFieldsMessage)value, dest);
                    break;
                }

                case 124:
                {
                    Write((Belsavel.Shop.AppleStoreTransactionMessage)value, dest);
                    break;
                }

                case 125:
                {
                    // Core.API types are scattered by name: 125, 150, 174, 193, 199, 200, 202, 222
                    // to 225, 256, 279, 280, 298, 336, 351 to 353, 374, 375 and 460.
                    Write((Belsavel.Core.API.ApplyChangesMessage)value, dest);
                    break;
                }

                case 126:
                {
                    Write((Belsavel.Social.AppRequestHistoryMessage)value, dest);
                    break;
                }

                case 127:
                {
                    Write((Belsavel.Social.AppRequestInfoGroupMessage)value, dest);
                    break;
                }

                case 128:
                {
                    Write((Belsavel.Social.AppRequestInfoMessage)value, dest);
                    break;
                }

                case 129:
                {
                    Write((Belsavel.Social.AppRequestLimitMessage)value, dest);
                    break;
                }

                case 130:
                {
                    Write((Belsavel.Social.AppRequestUserInfoMessage)value, dest);
                    break;
                }

                case 131:
                {
                    // Several types live directly in Core rather than in a child namespace: this
                    // one and 132, 133, 160, 167, 188, 251, 267, 303 and 574 to 576.
                    Write((Belsavel.Core.AppVersionsMessage)value, dest);
                    break;
                }

                case 132:
                {
                    Write((Belsavel.Core.AssetLODDeviceTierCacheMessage)value, dest);
                    break;
                }

                case 133:
                {
                    Write((Belsavel.Core.AssetMetaInfoMessage)value, dest);
                    break;
                }

                case 134:
                {
                    Write((Belsavel.Loot.BaseLootDropMessage)value, dest);
                    break;
                }

                case 135:
                {
                    Write((Belsavel.Items.BoardItemSummariesMessage)value, dest);
                    break;
                }

                case 136:
                {
                    Write((Belsavel.Items.BoardItemSummaryMessage)value, dest);
                    break;
                }

                case 137:
                {
                    // CellBoard holds board, cell, ground and wall types, among them 137, 155,
                    // 156, 159, 237, 238, 435, 436, 454 to 456 and WallOrientation at 570. It also
                    // holds the cell craft queue change events at 190, 207, 401 and 425.
                    Write((Belsavel.CellBoard.BoardMessage)value, dest);
                    break;
                }

                case 138:
                {
                    // Keys 138 to 143 run through BundlePack names, and 142 is a DisplayNotice
                    // type placed where BundlePackNoticeMessage sorts. This matches ordering by
                    // simple name, not by namespace.
                    Write((Belsavel.BundlePacks.BundlePackContentMessage)value, dest);
                    break;
                }

                case 139:
                {
                    Write((Belsavel.BundlePacks.BundlePackCriteriaMessage)value, dest);
                    break;
                }

                case 140:
                {
                    Write((Belsavel.BundlePacks.BundlePackDisplayInfoMessage)value, dest);
                    break;
                }

                case 141:
                {
                    Write((Belsavel.BundlePacks.BundlePackMessage)value, dest);
                    break;
                }

                case 142:
                {
                    Write((Belsavel.DisplayNotice.BundlePackNoticeMessage)value, dest);
                    break;
                }

                case 143:
                {
                    Write((Belsavel.BundlePacks.BundlePacksInfoMessage)value, dest);
                    break;
                }

                case 144:
                {
                    // The Buy change events at 144 to 147 come from Core.ChangeEvents, and 148
                    // from WorldEvent.ChangeEvents. The Game run has its own Buy events at 477 to
                    // 480, in still other namespaces.
                    Write((Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage)value, dest);
                    break;
                }

                case 145:
                {
                    Write((Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage)value, dest);
                    break;
                }

                case 146:
                {
                    Write((Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage)value, dest);
                    break;
                }

                case 147:
                {
                    Write((Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage)value, dest);
                    break;
                }

                case 148:
                {
                    Write((Belsavel.WorldEvent.ChangeEvents.BuyWorldEventResourceChangeEventMessage)value, dest);
                    break;
                }

                case 149:
                {
                    Write((Belsavel.Shop.CachedTransactionMessage)value, dest);
                    break;
                }

                case 150:
                {
                    Write((Belsavel.Core.API.CallResultMessage)value, dest);
                    break;
                }

                case 151:
                {
                    // CategorySlotMessage and CategorySubcategoryPairMessage take adjacent keys,
                    // as their names sort together.
                    Write((Belsavel.Market.CategorySlotMessage)value, dest);
                    break;
                }

                case 152:
                {
                    Write((Belsavel.Market.CategorySubcategoryPairMessage)value, dest);
                    break;
                }

                case 153:
                {
                    Write((Belsavel.Items.CellBoardItemMessage)value, dest);
                    break;
                }

                case 154:
                {
                    Write((Belsavel.Core.ChangeEvents.CellChangeEventMessage)value, dest);
                    break;
                }

                case 155:
                {
                    Write((Belsavel.CellBoard.CellCraftQueueMessage)value, dest);
                    break;
                }

                case 156:
                {
                    Write((Belsavel.CellBoard.CellMessage)value, dest);
                    break;
                }

                case 157:
                {
                    // ChangeEventMessage and ChangeEventMessageList take adjacent keys. The list
                    // puts List after Message, unlike the ListMessage wrappers elsewhere, and the
                    // full spelling must be kept for the cast to compile against the right type.
                    Write((Belsavel.Core.ChangeEvents.ChangeEventMessage)value, dest);
                    break;
                }

                case 158:
                {
                    Write((Belsavel.Core.ChangeEvents.ChangeEventMessageList)value, dest);
                    break;
                }

                case 159:
                {
                    Write((Belsavel.CellBoard.CitizenMessage)value, dest);
                    break;
                }

                case 160:
                {
                    Write((Belsavel.Core.CleanClientAssetBundleCacheCacheMessage)value, dest);
                    break;
                }

                case 161:
                {
                    Write((Belsavel.CurrencyShop.CoinPackageMessage)value, dest);
                    break;
                }

                case 162:
                {
                    // Social.ChangeEvents supplies this type and keys 116, 240, 372 and 373, its
                    // gift and request events, each placed by name.
                    Write((Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage)value, dest);
                    break;
                }

                case 163:
                {
                    // This type and its response at 164 are distinct types with adjacent keys, so
                    // each is dispatched separately. The same pairing appears at 279 and 280, and
                    // in the sign-on pairs between 385 and 392.
                    Write((Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage)value, dest);
                    break;
                }

                case 164:
                {
                    Write((Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage)value, dest);
                    break;
                }

                case 165:
                {
                    Write((Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage)value, dest);
                    break;
                }

                case 166:
                {
                    Write((Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage)value, dest);
                    break;
                }

                case 167:
                {
                    // ContentPackagesMessage and PackageMessage at 303 both sit directly in Core,
                    // but they are different types. A single package sent under this key would
                    // fail the cast.
                    Write((Belsavel.Core.ContentPackagesMessage)value, dest);
                    break;
                }

                case 168:
                {
                    Write((Belsavel.Currency.CostMessage)value, dest);
                    break;
                }

                case 169:
                {
                    Write((Belsavel.Crafting.CraftMessage)value, dest);
                    break;
                }

                case 170:
                {
                    Write((Belsavel.Crafting.CraftPartMessage)value, dest);
                    break;
                }

                case 171:
                {
                    Write((Belsavel.Crafting.CraftProductMessage)value, dest);
                    break;
                }

                case 172:
                {
                    Write((Belsavel.DisplayNotice.DailyBonusNoticeMessage)value, dest);
                    break;
                }

                case 173:
                {
                    // The Debug types at 173 to 175 mix namespaces: 173 and 175 come from
                    // Core.ChangeEvents, and 174 comes from Core.API.
                    Write((Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage)value, dest);
                    break;
                }

                case 174:
                {
                    Write((Belsavel.Core.API.DebugForceSDVUpdateMessage)value, dest);
                    break;
                }

                case 175:
                {
                    Write((Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage)value, dest);
                    break;
                }

                case 176:
                {
                    Write((Belsavel.DecorationNodes.DecorationNodeMessage)value, dest);
                    break;
                }

                case 177:
                {
                    // DecorationNodeTypeEntryMessage falls between the node and node-type messages
                    // because Entry sorts before the bare Message suffix.
                    Write((Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage)value, dest);
                    break;
                }

                case 178:
                {
                    Write((Belsavel.DecorationNodes.DecorationNodeTypeMessage)value, dest);
                    break;
                }

                case 179:
                {
                    // global:: makes the compiler look up DetailsViewMessage only in the global
                    // namespace, skipping the enclosing ones. A same-named type added under
                    // Core.Protobuf or its parents therefore cannot take over this cast. The same
                    // prefix appears at 197, 241, 244, 328 and 362.
                    Write((global::DetailsViewMessage)value, dest);
                    break;
                }

                case 180:
                {
                    Write((Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)value, dest);
                    break;
                }

                case 181:
                {
                    // PerformanceTracking.ChangeEvents supplies keys 181, 185, 212, 276, 305, 309
                    // and 396. Not every one of them has ChangeEvent in its name.
                    Write((Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)value, dest);
                    break;
                }

                case 182:
                {
                    Write((Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)value, dest);
                    break;
                }

                case 183:
                {
                    Write((Belsavel.DisplayNotice.DisplayNoticeMessage)value, dest);
                    break;
                }

                case 184:
                {
                    // DisplayNoticeMessage at 183 and DisplayNoticesMessage here differ by one
                    // letter and are separate casts.
                    Write((Belsavel.DisplayNotice.DisplayNoticesMessage)value, dest);
                    break;
                }

                case 185:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)value, dest);
                    break;
                }

                case 186:
                {
                    Write((Belsavel.DisplayNotice.DynamicItemNoticeMessage)value, dest);
                    break;
                }

                case 187:
                {
                    // DynamicNoticeGiftChangeEventMessage comes from Core.ChangeEvents, while
                    // DynamicItemNoticeMessage just before it comes from DisplayNotice. The shared
                    // prefix says nothing about namespace.
                    Write((Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage)value, dest);
                    break;
                }

                case 188:
                {
                    Write((Belsavel.Core.EditUsernameMessage)value, dest);
                    break;
                }

                case 189:
                {
                    Write((Belsavel.EndGameBundles.EndGameBundleInfoMessage)value, dest);
                    break;
                }

                case 190:
                {
                    // The cell craft queue (CellBoard) and the global craft queue
                    // (GlobalCraftQueue) each have enqueue, fertilize, store and unlock events.
                    // These are keys 190, 207, 401 and 425 for the cell queue and 191, 210, 402
                    // and 426 for the global queue.
                    Write((Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage)value, dest);
                    break;
                }

                case 191:
                {
                    Write((Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage)value, dest);
                    break;
                }

                case 192:
                {
                    Write((Belsavel.Items.EntityMessage)value, dest);
                    break;
                }

                case 193:
                {
                    // ErrorMessage has a type nested inside it, ErrorType, dispatched separately
                    // at key 572. A value of one is never accepted under the other's key.
                    Write((Belsavel.Core.API.ErrorMessage)value, dest);
                    break;
                }

                case 194:
                {
                    // These two finished-event types are change events that live in
                    // LimitedTimeEvents rather than a ChangeEvents namespace. The same holds for
                    // the ones at 190, 191, 254, 332 and 419 to 422, so the suffix is no guide to
                    // the namespace.
                    Write((Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage)value, dest);
                    break;
                }

                case 195:
                {
                    Write((Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage)value, dest);
                    break;
                }

                case 196:
                {
                    Write((Belsavel.CellBoard.ExpansionMessage)value, dest);
                    break;
                }

                case 197:
                {
                    Write((global::ExpirationViewMessage)value, dest);
                    break;
                }

                case 198:
                {
                    Write((Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage)value, dest);
                    break;
                }

                case 199:
                {
                    Write((Belsavel.Core.API.FacebookLoginMessage)value, dest);
                    break;
                }

                case 200:
                {
                    Write((Belsavel.Core.API.FacebookLogoutMessage)value, dest);
                    break;
                }

                case 201:
                {
                    Write((Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage)value, dest);
                    break;
                }

                case 202:
                {
                    Write((Belsavel.Core.API.FacebookUpdateGameFriendsMessage)value, dest);
                    break;
                }

                case 203:
                {
                    Write((Belsavel.Social.FacebookUserInfoMessage)value, dest);
                    break;
                }

                case 204:
                {
                    Write((Belsavel.DisplayNotice.FBLoginNoticeMessage)value, dest);
                    break;
                }

                case 205:
                {
                    // Core.Editor contributes this key and 321. Like a few other types, their
                    // names carry no Message suffix, which makes no difference to dispatch.
                    Write((Belsavel.Core.Editor.FBXData)value, dest);
                    break;
                }

                case 206:
                {
                    // Five Fertilize change events occupy 206 to 210, spread across
                    // Core.ChangeEvents, CellBoard, CellBoard.ChangeEvents and GlobalCraftQueue.
                    // Copy the namespace of each from its cast, not from the shared prefix.
                    Write((Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage)value, dest);
                    break;
                }

                case 207:
                {
                    Write((Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage)value, dest);
                    break;
                }

                case 208:
                {
                    Write((Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage)value, dest);
                    break;
                }

                case 209:
                {
                    Write((Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage)value, dest);
                    break;
                }

                case 210:
                {
                    Write((Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage)value, dest);
                    break;
                }

                case 211:
                {
                    Write((Belsavel.Social.ForeignUserInfoMessage)value, dest);
                    break;
                }

                case 212:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage)value, dest);
                    break;
                }

                case 213:
                {
                    // Core.GameContext contributes keys from every run: maps and dictionaries at
                    // 0, 12, 28 and 44, the quest list at 83, and singles such as 198, 213, 218,
                    // 226, 290, 292, 324, 326, 327, 330, 331, 337, 394, 442, 445, 449 and 461.
                    Write((Belsavel.Core.GameContext.GameContextMessage)value, dest);
                    break;
                }

                case 214:
                {
                    Write((Belsavel.Currency.GameCurrencyAmountGroupMessage)value, dest);
                    break;
                }

                case 215:
                {
                    Write((Belsavel.Currency.GameCurrencyAmountMessage)value, dest);
                    break;
                }

                case 216:
                {
                    Write((Belsavel.Currency.GameCurrencyExchangeRateMessage)value, dest);
                    break;
                }

                case 217:
                {
                    Write((Belsavel.Currency.GameCurrencyMessage)value, dest);
                    break;
                }

                case 218:
                {
                    Write((Belsavel.Core.GameContext.GameSettingsMessage)value, dest);
                    break;
                }

                case 219:
                {
                    Write((Belsavel.Gate.GateMessage)value, dest);
                    break;
                }

                case 220:
                {
                    Write((Belsavel.Gate.GatePassOptionsMessage)value, dest);
                    break;
                }

                case 221:
                {
                    Write((Belsavel.Gate.GateProgressMessage)value, dest);
                    break;
                }

                case 222:
                {
                    // Keys 222 to 225 are the Core.API Get messages, adjacent because their names
                    // sort together.
                    Write((Belsavel.Core.API.GetGroupDataMessage)value, dest);
                    break;
                }

                case 223:
                {
                    Write((Belsavel.Core.API.GetLeaderboardMessage)value, dest);
                    break;
                }

                case 224:
                {
                    Write((Belsavel.Core.API.GetNewsMessage)value, dest);
                    break;
                }

                case 225:
                {
                    Write((Belsavel.Core.API.GetReplayEventLeaderboardMessage)value, dest);
                    break;
                }

                case 226:
                {
                    Write((Belsavel.Core.GameContext.GiftMessage)value, dest);
                    break;
                }

                case 227:
                {
                    Write((Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage)value, dest);
                    break;
                }

                case 228:
                {
                    // GlobalEvents singles fill 228 to 233 without a break, all from
                    // LimitedTimeEvents.GlobalEvents.
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage)value, dest);
                    break;
                }

                case 229:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage)value, dest);
                    break;
                }

                case 230:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage)value, dest);
                    break;
                }

                case 231:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage)value, dest);
                    break;
                }

                case 232:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage)value, dest);
                    break;
                }

                case 233:
                {
                    Write((Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage)value, dest);
                    break;
                }

                case 234:
                {
                    Write((Belsavel.Shop.GooglePlayTransactionMessage)value, dest);
                    break;
                }

                case 235:
                {
                    // Although its name mentions RewardedVideoAds, this change event comes from
                    // Core.ChangeEvents, not the RewardedVideoAds namespace.
                    Write((Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage)value, dest);
                    break;
                }

                case 236:
                {
                    // Items.ChangeEvents is one more change-event namespace, and key 236 is its
                    // only entry here.
                    Write((Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage)value, dest);
                    break;
                }

                case 237:
                {
                    // GroundBlockMessage and GroundMessage are CellBoard types.
                    // PlaceGroundTileChangeEventMessage at 310 comes from Core.ChangeEvents.
                    Write((Belsavel.CellBoard.GroundBlockMessage)value, dest);
                    break;
                }

                case 238:
                {
                    Write((Belsavel.CellBoard.GroundMessage)value, dest);
                    break;
                }

                case 239:
                {
                    Write((Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage)value, dest);
                    break;
                }

                case 240:
                {
                    Write((Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage)value, dest);
                    break;
                }

                case 241:
                {
                    Write((global::IllustrationViewMessage)value, dest);
                    break;
                }

                case 242:
                {
                    Write((Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage)value, dest);
                    break;
                }

                case 243:
                {
                    Write((IntArrayMessage)value, dest);
                    break;
                }

                case 244:
                {
                    Write((global::IntroViewMessage)value, dest);
                    break;
                }

                case 245:
                {
                    Write((Belsavel.Items.ItemGrantsAtThresholdMessage)value, dest);
                    break;
                }

                case 246:
                {
                    Write((Belsavel.Loot.ItemLootMessage)value, dest);
                    break;
                }

                case 247:
                {
                    Write((Belsavel.Items.ItemMessage)value, dest);
                    break;
                }

                case 248:
                {
                    Write((Belsavel.Items.ItemPartMessage)value, dest);
                    break;
                }

                case 249:
                {
                    Write((Belsavel.Items.ItemQuantityMessage)value, dest);
                    break;
                }

                case 250:
                {
                    // ItemRequirementComponentMessage comes from EntityComponentSystem, while
                    // ItemRequirementMessage at 251 sits directly in Core. RewardComponentMessage
                    // at 354 also comes from EntityComponentSystem, but the Component types at 299
                    // and 300 come from OrderBoard.
                    Write((Belsavel.EntityComponentSystem.ItemRequirementComponentMessage)value, dest);
                    break;
                }

                case 251:
                {
                    Write((Belsavel.Core.ItemRequirementMessage)value, dest);
                    break;
                }

                case 252:
                {
                    // ItemSummariesMessage has no singular counterpart among the cases.
                    // BoardItemSummariesMessage and BoardItemSummaryMessage at 135 and 136 are a
                    // separate pair.
                    Write((Belsavel.Items.ItemSummariesMessage)value, dest);
                    break;
                }

                case 253:
                {
                    // Keys 253 to 264 are mostly KingOfTheHill types. 256 is from Core.API, and
                    // 255, 258 and 259 come from the nested KingOfTheHill.DisplayNotice namespace.
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage)value, dest);
                    break;
                }

                case 254:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage)value, dest);
                    break;
                }

                case 255:
                {
                    // This notice type belongs to LimitedTimeEvents.KingOfTheHill.DisplayNotice,
                    // not the top-level DisplayNotice namespace. Dropping the middle segments
                    // would name a different or undeclared type.
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage)value, dest);
                    break;
                }

                case 256:
                {
                    Write((Belsavel.Core.API.KingOfTheHillDethronementPollMessage)value, dest);
                    break;
                }

                case 257:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage)value, dest);
                    break;
                }

                case 258:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage)value, dest);
                    break;
                }

                case 259:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage)value, dest);
                    break;
                }

                case 260:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage)value, dest);
                    break;
                }

                case 261:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage)value, dest);
                    break;
                }

                case 262:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage)value, dest);
                    break;
                }

                case 263:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage)value, dest);
                    break;
                }

                case 264:
                {
                    Write((Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage)value, dest);
                    break;
                }

                case 265:
                {
                    Write((Belsavel.Levels.LevelDataMessage)value, dest);
                    break;
                }

                case 266:
                {
                    Write((Belsavel.Levels.LevelProgressMessage)value, dest);
                    break;
                }

                case 267:
                {
                    Write((Belsavel.Core.LevelScheduleMessage)value, dest);
                    break;
                }

                case 268:
                {
                    Write((Belsavel.Levels.LevelsLeaderboardFriendMessage)value, dest);
                    break;
                }

                case 269:
                {
                    Write((Belsavel.Levels.LevelsLeaderboardLevelMessage)value, dest);
                    break;
                }

                case 270:
                {
                    Write((Belsavel.Levels.LevelsLeaderboardMessage)value, dest);
                    break;
                }

                case 271:
                {
                    // LimitedTimeEvents supplies 271 to 273 here, the completed-rewards pair at
                    // 163 and 164, and the finished events at 194 and 195.
                    Write((Belsavel.LimitedTimeEvents.LimitedTimeEventMessage)value, dest);
                    break;
                }

                case 272:
                {
                    Write((Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)value, dest);
                    break;
                }

                case 273:
                {
                    Write((Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage)value, dest);
                    break;
                }

                case 274:
                {
                    Write((Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage)value, dest);
                    break;
                }

                case 275:
                {
                    Write((Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage)value, dest);
                    break;
                }

                case 276:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage)value, dest);
                    break;
                }

                case 277:
                {
                    // The canceled and scheduled local notification events are separate
                    // Core.ChangeEvents types with adjacent keys.
                    Write((Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage)value, dest);
                    break;
                }

                case 278:
                {
                    Write((Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage)value, dest);
                    break;
                }

                case 279:
                {
                    // Login and its response take 279 and 280 in Core.API.
                    // LoginSuccessChangeEventMessage at 281 comes from Core.ChangeEvents.
                    Write((Belsavel.Core.API.LoginMessage)value, dest);
                    break;
                }

                case 280:
                {
                    Write((Belsavel.Core.API.LoginResponseMessage)value, dest);
                    break;
                }

                case 281:
                {
                    Write((Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage)value, dest);
                    break;
                }

                case 282:
                {
                    // LootChangeEventMessage comes from Core.ChangeEvents, while the Loot types
                    // that follow at 283 to 286 come from the Loot namespace.
                    Write((Belsavel.Core.ChangeEvents.LootChangeEventMessage)value, dest);
                    break;
                }

                case 283:
                {
                    Write((Belsavel.Loot.LootDropItemRewardMessage)value, dest);
                    break;
                }

                case 284:
                {
                    Write((Belsavel.Loot.LootDropKeyRewardMessage)value, dest);
                    break;
                }

                case 285:
                {
                    Write((Belsavel.Loot.LootEntryMessage)value, dest);
                    break;
                }

                case 286:
                {
                    Write((Belsavel.Loot.LootPoolMessage)value, dest);
                    break;
                }

                case 287:
                {
                    Write((Belsavel.DisplayNotice.MandatoryNoticeMessage)value, dest);
                    break;
                }

                case 288:
                {
                    // Core.ChangeEvents holds cell and wall-decoration events with matching verbs.
                    // For cells: add 117, move 288, sell 366, store 400, unstore 427. For wall
                    // decorations: add 120, move 289, sell 368, store 405, unstore 428.
                    Write((Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage)value, dest);
                    break;
                }

                case 289:
                {
                    Write((Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage)value, dest);
                    break;
                }

                case 290:
                {
                    Write((Belsavel.Core.GameContext.NewsMessage)value, dest);
                    break;
                }

                case 291:
                {
                    // The notification and sound settings change events at 291 and 393 come from
                    // Core.ChangeEvents. The settings types at 292 and 394 come from
                    // Core.GameContext.
                    Write((Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage)value, dest);
                    break;
                }

                case 292:
                {
                    Write((Belsavel.Core.GameContext.NotificationSettingsMessage)value, dest);
                    break;
                }

                case 293:
                {
                    // OrderBoard.ChangeEvents supplies 293 to 297 and 395.
                    // OrderBoardUpdateTicketsMessage at 298 comes from Core.API.
                    Write((Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage)value, dest);
                    break;
                }

                case 294:
                {
                    Write((Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage)value, dest);
                    break;
                }

                case 295:
                {
                    Write((Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage)value, dest);
                    break;
                }

                case 296:
                {
                    Write((Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage)value, dest);
                    break;
                }

                case 297:
                {
                    Write((Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage)value, dest);
                    break;
                }

                case 298:
                {
                    Write((Belsavel.Core.API.OrderBoardUpdateTicketsMessage)value, dest);
                    break;
                }

                case 299:
                {
                    Write((Belsavel.OrderBoard.OrderDiscardComponentMessage)value, dest);
                    break;
                }

                case 300:
                {
                    Write((Belsavel.OrderBoard.OrderItemRewardsComponentMessage)value, dest);
                    break;
                }

                case 301:
                {
                    // OrderBoard types also take keys 18, 53, 299, 300, 378 to 381, 432, 462 and
                    // 463.
                    Write((Belsavel.OrderBoard.OrderMessage)value, dest);
                    break;
                }

                case 302:
                {
                    Write((Belsavel.Energy.OutOfEnergyPromotionMessage)value, dest);
                    break;
                }

                case 303:
                {
                    Write((Belsavel.Core.PackageMessage)value, dest);
                    break;
                }

                case 304:
                {
                    Write((Belsavel.Core.ChangeEvents.PassGateChangeEventMessage)value, dest);
                    break;
                }

                case 305:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage)value, dest);
                    break;
                }

                case 306:
                {
                    // The Test namespace supplies 306 to 308. ObjectLoggerResultsMessage sits
                    // after the two PerformanceTest names rather than before them, so the single
                    // run is not strictly alphabetical. Read a type's key from its case; never
                    // work it out from the name.
                    Write((Belsavel.Test.PerformanceTestMessage)value, dest);
                    break;
                }

                case 307:
                {
                    Write((Belsavel.Test.PerformanceTestResultsMessage)value, dest);
                    break;
                }

                case 308:
                {
                    Write((Belsavel.Test.ObjectLoggerResultsMessage)value, dest);
                    break;
                }

                case 309:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage)value, dest);
                    break;
                }

                case 310:
                {
                    // Keys 310 and 311 are neighbours by name but come from Core.ChangeEvents and
                    // Game.ChangeEvents. The Game type appears here, outside the Game run that
                    // starts at 465.
                    Write((Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage)value, dest);
                    break;
                }

                case 311:
                {
                    Write((Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage)value, dest);
                    break;
                }

                case 312:
                {
                    Write((Belsavel.Core.Initialization.PrefabPreloadInfoMessage)value, dest);
                    break;
                }

                case 313:
                {
                    Write((Belsavel.Core.Initialization.PreloadedPrefabEntryMessage)value, dest);
                    break;
                }

                case 314:
                {
                    // Ads supplies 314 to 320: dialog, icon and menu types, each preceded by its
                    // item type, then PromotionAdsMessage.
                    Write((Belsavel.Ads.PromotionAdDialogItemMessage)value, dest);
                    break;
                }

                case 315:
                {
                    Write((Belsavel.Ads.PromotionAdDialogMessage)value, dest);
                    break;
                }

                case 316:
                {
                    Write((Belsavel.Ads.PromotionAdIconItemMessage)value, dest);
                    break;
                }

                case 317:
                {
                    Write((Belsavel.Ads.PromotionAdIconMessage)value, dest);
                    break;
                }

                case 318:
                {
                    Write((Belsavel.Ads.PromotionAdMenuItemMessage)value, dest);
                    break;
                }

                case 319:
                {
                    Write((Belsavel.Ads.PromotionAdMenuMessage)value, dest);
                    break;
                }

                case 320:
                {
                    Write((Belsavel.Ads.PromotionAdsMessage)value, dest);
                    break;
                }

                case 321:
                {
                    Write((Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData)value, dest);
                    break;
                }

                case 322:
                {
                    // PuzzleHintsChangeEventMessage comes from Core.ChangeEvents, and
                    // PuzzleUserInfoMessage at 324 from Core.GameContext. Only 323 between them
                    // comes from Puzzle.
                    Write((Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage)value, dest);
                    break;
                }

                case 323:
                {
                    Write((Belsavel.Puzzle.PuzzleItemRewardMessage)value, dest);
                    break;
                }

                case 324:
                {
                    Write((Belsavel.Core.GameContext.PuzzleUserInfoMessage)value, dest);
                    break;
                }

                case 325:
                {
                    Write((Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage)value, dest);
                    break;
                }

                case 326:
                {
                    Write((Belsavel.Core.GameContext.QuestMessage)value, dest);
                    break;
                }

                case 327:
                {
                    Write((Belsavel.Core.GameContext.QuestProgressMessage)value, dest);
                    break;
                }

                case 328:
                {
                    Write((global::QuestRewardsMessage)value, dest);
                    break;
                }

                case 329:
                {
                    Write((Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage)value, dest);
                    break;
                }

                case 330:
                {
                    // QuestCriterionMessage follows QuestTaskChangeEventMessage and a
                    // global-namespace type, which is another break from strict name order. Quest
                    // types from Core.GameContext and Core.ChangeEvents interleave from 325 to
                    // 331.
                    Write((Belsavel.Core.GameContext.QuestCriterionMessage)value, dest);
                    break;
                }

                case 331:
                {
                    Write((Belsavel.Core.GameContext.QuestTaskMessage)value, dest);
                    break;
                }

                case 332:
                {
                    // RateThisGameDeclinedChangeEventMessage is a change event declared in
                    // DisplayNotice, beside the notice at 333.
                    Write((Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage)value, dest);
                    break;
                }

                case 333:
                {
                    Write((Belsavel.DisplayNotice.RateThisGameNoticeMessage)value, dest);
                    break;
                }

                case 334:
                {
                    Write((Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage)value, dest);
                    break;
                }

                case 335:
                {
                    // Key 335 is the only type from ReactExperience, and it sits in that
                    // namespace's DisplayNotice child.
                    Write((Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage)value, dest);
                    break;
                }

                case 336:
                {
                    Write((Belsavel.Core.API.RealTimeCredentialResponseMessage)value, dest);
                    break;
                }

                case 337:
                {
                    Write((Belsavel.Core.GameContext.ReceivedRequestMessage)value, dest);
                    break;
                }

                case 338:
                {
                    Write((Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage)value, dest);
                    break;
                }

                case 339:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage)value, dest);
                    break;
                }

                case 340:
                {
                    Write((Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage)value, dest);
                    break;
                }

                case 341:
                {
                    Write((Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage)value, dest);
                    break;
                }

                case 342:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage)value, dest);
                    break;
                }

                case 343:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventMessage)value, dest);
                    break;
                }

                case 344:
                {
                    // This notice comes from Puzzle.DisplayNotice yet sits among ReplayEvent
                    // types, because only the simple name decides its place.
                    Write((Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage)value, dest);
                    break;
                }

                case 345:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage)value, dest);
                    break;
                }

                case 346:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage)value, dest);
                    break;
                }

                case 347:
                {
                    // ReplayEventProgressChangeEventMessage comes from Core.ChangeEvents, while
                    // ReplayEventProgressMessage at 349 comes from ReplayEvent. They are two keys
                    // for two unrelated types.
                    Write((Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage)value, dest);
                    break;
                }

                case 348:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage)value, dest);
                    break;
                }

                case 349:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventProgressMessage)value, dest);
                    break;
                }

                case 350:
                {
                    Write((Belsavel.ReplayEvent.ReplayEventRewardsMessage)value, dest);
                    break;
                }

                case 351:
                {
                    // RequestMessage and ResponseMessage at 351 and 353 come from Core.API.
                    // ResetUserMessage sorts between them.
                    Write((Belsavel.Core.API.RequestMessage)value, dest);
                    break;
                }

                case 352:
                {
                    Write((Belsavel.Core.API.ResetUserMessage)value, dest);
                    break;
                }

                case 353:
                {
                    Write((Belsavel.Core.API.ResponseMessage)value, dest);
                    break;
                }

                case 354:
                {
                    Write((Belsavel.EntityComponentSystem.RewardComponentMessage)value, dest);
                    break;
                }

                case 355:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage)value, dest);
                    break;
                }

                case 356:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage)value, dest);
                    break;
                }

                case 357:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage)value, dest);
                    break;
                }

                case 358:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage)value, dest);
                    break;
                }

                case 359:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage)value, dest);
                    break;
                }

                case 360:
                {
                    Write((Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage)value, dest);
                    break;
                }

                case 361:
                {
                    // RewardItemMessage has a nested type, ItemRewardType, dispatched on its own
                    // at key 573.
                    Write((Belsavel.Items.RewardItemMessage)value, dest);
                    break;
                }

                case 362:
                {
                    Write((global::RewardViewMessage)value, dest);
                    break;
                }

                case 363:
                {
                    Write((Belsavel.Puzzle.SaveEditedLevelDataMessage)value, dest);
                    break;
                }

                case 364:
                {
                    Write((Belsavel.Puzzle.SaveWorldMessage)value, dest);
                    break;
                }

                case 365:
                {
                    // SelfDescribingProtobufMessage is unqualified and resolves through the
                    // enclosing namespaces like the other unqualified names.
                    Write((SelfDescribingProtobufMessage)value, dest);
                    break;
                }

                case 366:
                {
                    Write((Belsavel.Core.ChangeEvents.SellCellChangeEventMessage)value, dest);
                    break;
                }

                case 367:
                {
                    Write((Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage)value, dest);
                    break;
                }

                case 368:
                {
                    Write((Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage)value, dest);
                    break;
                }

                case 369:
                {
                    // The three SendClient state events at 369 to 371 all come from
                    // Core.ChangeEvents.
                    Write((Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage)value, dest);
                    break;
                }

                case 370:
                {
                    Write((Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage)value, dest);
                    break;
                }

                case 371:
                {
                    Write((Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage)value, dest);
                    break;
                }

                case 372:
                {
                    Write((Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage)value, dest);
                    break;
                }

                case 373:
                {
                    Write((Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage)value, dest);
                    break;
                }

                case 374:
                {
                    Write((Belsavel.Core.API.SessionMessage)value, dest);
                    break;
                }

                case 375:
                {
                    Write((Belsavel.Core.API.SetDeviceTokenMessage)value, dest);
                    break;
                }

                case 376:
                {
                    // SharedConstantsMessage comes from Core.AppConstants. AppConstantsMessage at
                    // 466 is a different type in Game.
                    Write((Belsavel.Core.AppConstants.SharedConstantsMessage)value, dest);
                    break;
                }

                case 377:
                {
                    Write((Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage)value, dest);
                    break;
                }

                case 378:
                {
                    // Keys 378 to 381 are the SingleOrder types from OrderBoard.
                    Write((Belsavel.OrderBoard.SingleOrderItemRequirementMessage)value, dest);
                    break;
                }

                case 379:
                {
                    Write((Belsavel.OrderBoard.SingleOrderRewardMessage)value, dest);
                    break;
                }

                case 380:
                {
                    Write((Belsavel.OrderBoard.SingleOrderSlotMessage)value, dest);
                    break;
                }

                case 381:
                {
                    Write((Belsavel.OrderBoard.SingleOrderTicketMessage)value, dest);
                    break;
                }

                case 382:
                {
                    Write((Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage)value, dest);
                    break;
                }

                case 383:
                {
                    // Keys 383 to 392 come from Core.SocialSignOn, mostly as request and response
                    // pairs. Keys 201 and 429 belong to the same namespace but sort elsewhere by
                    // name.
                    Write((Belsavel.Core.SocialSignOn.SocialLoginMessage)value, dest);
                    break;
                }

                case 384:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage)value, dest);
                    break;
                }

                case 385:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignInMessage)value, dest);
                    break;
                }

                case 386:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignInResponseMessage)value, dest);
                    break;
                }

                case 387:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage)value, dest);
                    break;
                }

                case 388:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage)value, dest);
                    break;
                }

                case 389:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignOutMessage)value, dest);
                    break;
                }

                case 390:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage)value, dest);
                    break;
                }

                case 391:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage)value, dest);
                    break;
                }

                case 392:
                {
                    Write((Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage)value, dest);
                    break;
                }

                case 393:
                {
                    Write((Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage)value, dest);
                    break;
                }

                case 394:
                {
                    Write((Belsavel.Core.GameContext.SoundSettingsMessage)value, dest);
                    break;
                }

                case 395:
                {
                    Write((Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage)value, dest);
                    break;
                }

                case 396:
                {
                    Write((Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage)value, dest);
                    break;
                }

                case 397:
                {
                    // StartCraftChangeEventMessage and StartQuestChangeEventMessage are adjacent
                    // Core.ChangeEvents types.
                    Write((Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage)value, dest);
                    break;
                }

                case 398:
                {
                    Write((Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage)value, dest);
                    break;
                }

                case 399:
                {
                    // StorageItemMessage comes from Items. The Store change events come from
                    // Core.ChangeEvents, CellBoard and GlobalCraftQueue, and the StoreProduct
                    // types from Shop. They share a prefix and nothing else.
                    Write((Belsavel.Items.StorageItemMessage)value, dest);
                    break;
                }

                case 400:
                {
                    Write((Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage)value, dest);
                    break;
                }

                case 401:
                {
                    Write((Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage)value, dest);
                    break;
                }

                case 402:
                {
                    Write((Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage)value, dest);
                    break;
                }

                case 403:
                {
                    Write((Belsavel.Shop.StoreProductMessage)value, dest);
                    break;
                }

                case 404:
                {
                    Write((Belsavel.Shop.StoreTransactionResponseMessage)value, dest);
                    break;
                }

                case 405:
                {
                    Write((Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage)value, dest);
                    break;
                }

                case 406:
                {
                    Write((StringArrayMessage)value, dest);
                    break;
                }

                case 407:
                {
                    Write((Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage)value, dest);
                    break;
                }

                case 408:
                {
                    // TileMessage and TileSlotMessage come from Puzzle. SpecialTileMessage at 539
                    // is a Game.Bingo type.
                    Write((Belsavel.Puzzle.TileMessage)value, dest);
                    break;
                }

                case 409:
                {
                    Write((Belsavel.Puzzle.TileSlotMessage)value, dest);
                    break;
                }

                case 410:
                {
                    Write((Belsavel.Core.ChangeEvents.TrackerChangeEventMessage)value, dest);
                    break;
                }

                case 411:
                {
                    Write((Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)value, dest);
                    break;
                }

                case 412:
                {
                    // Tutorials supplies 412 to 423 without a break, with the TutorialAction types
                    // first by name. Its list is at 88, and its user progress pair at 59 and 450.
                    Write((Belsavel.Tutorials.TutorialActionCellInfoMessage)value, dest);
                    break;
                }

                case 413:
                {
                    Write((Belsavel.Tutorials.TutorialActionCraftInfoMessage)value, dest);
                    break;
                }

                case 414:
                {
                    Write((Belsavel.Tutorials.TutorialActionDialogInfoMessage)value, dest);
                    break;
                }

                case 415:
                {
                    Write((Belsavel.Tutorials.TutorialActionGameObjectInfoMessage)value, dest);
                    break;
                }

                case 416:
                {
                    Write((Belsavel.Tutorials.TutorialActionMessage)value, dest);
                    break;
                }

                case 417:
                {
                    Write((Belsavel.Tutorials.TutorialActionPositionInfoMessage)value, dest);
                    break;
                }

                case 418:
                {
                    Write((Belsavel.Tutorials.TutorialActionStateInfoMessage)value, dest);
                    break;
                }

                case 419:
                {
                    Write((Belsavel.Tutorials.TutorialCompletedChangeEventMessage)value, dest);
                    break;
                }

                case 420:
                {
                    Write((Belsavel.Tutorials.TutorialMessage)value, dest);
                    break;
                }

                case 421:
                {
                    Write((Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage)value, dest);
                    break;
                }

                case 422:
                {
                    Write((Belsavel.Tutorials.TutorialSkippedChangeEventMessage)value, dest);
                    break;
                }

                case 423:
                {
                    Write((Belsavel.Tutorials.TutorialStepMessage)value, dest);
                    break;
                }

                case 424:
                {
                    // UnlockAllLevelsMessage comes from Levels, not from a ChangeEvents namespace.
                    Write((Belsavel.Levels.UnlockAllLevelsMessage)value, dest);
                    break;
                }

                case 425:
                {
                    Write((Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage)value, dest);
                    break;
                }

                case 426:
                {
                    Write((Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage)value, dest);
                    break;
                }

                case 427:
                {
                    Write((Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage)value, dest);
                    break;
                }

                case 428:
                {
                    Write((Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage)value, dest);
                    break;
                }

                case 429:
                {
                    Write((Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage)value, dest);
                    break;
                }

                case 430:
                {
                    Write((Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage)value, dest);
                    break;
                }

                case 431:
                {
                    Write((Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage)value, dest);
                    break;
                }

                case 432:
                {
                    // Keys 432 to 451 are User-prefixed singles from many namespaces. Several
                    // share a stem with earlier User dictionaries or lists: 437 with 15, 438 with
                    // 54, 440 with 55, 443 with 56, 444 with 92, 447 with 57, and 450 with 59.
                    Write((Belsavel.OrderBoard.UserBufferedOrdersMessage)value, dest);
                    break;
                }

                case 433:
                {
                    Write((Belsavel.BundlePacks.UserBundlePackMessage)value, dest);
                    break;
                }

                case 434:
                {
                    Write((Belsavel.BundlePacks.UserBundlePackOfferCountMessage)value, dest);
                    break;
                }

                case 435:
                {
                    Write((Belsavel.CellBoard.UserCellCraftQueueMessage)value, dest);
                    break;
                }

                case 436:
                {
                    Write((Belsavel.CellBoard.UserCellCraftQueueStateMessage)value, dest);
                    break;
                }

                case 437:
                {
                    Write((Belsavel.DecorationNodes.UserDefinedNodeMessage)value, dest);
                    break;
                }

                case 438:
                {
                    Write((Belsavel.CellBoard.UserExpansionMessage)value, dest);
                    break;
                }

                case 439:
                {
                    Write((Belsavel.Currency.UserGameCurrencyCapMessage)value, dest);
                    break;
                }

                case 440:
                {
                    Write((Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage)value, dest);
                    break;
                }

                case 441:
                {
                    Write((Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage)value, dest);
                    break;
                }

                case 442:
                {
                    Write((Belsavel.Core.GameContext.UserInfoMessage)value, dest);
                    break;
                }

                case 443:
                {
                    Write((Belsavel.CellBoard.UserItemMessage)value, dest);
                    break;
                }

                case 444:
                {
                    Write((Belsavel.Loot.UserLootTrackingMessage)value, dest);
                    break;
                }

                case 445:
                {
                    Write((Belsavel.Core.GameContext.UserProgressMessage)value, dest);
                    break;
                }

                case 446:
                {
                    Write((Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage)value, dest);
                    break;
                }

                case 447:
                {
                    Write((Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage)value, dest);
                    break;
                }

                case 448:
                {
                    Write((Belsavel.Items.UserScheduledItemGrantPerThresholdMessage)value, dest);
                    break;
                }

                case 449:
                {
                    Write((Belsavel.Core.GameContext.UserSettingsMessage)value, dest);
                    break;
                }

                case 450:
                {
                    Write((Belsavel.Tutorials.UserTutorialProgressMessage)value, dest);
                    break;
                }

                case 451:
                {
                    // UserWorldEventMessage is one of the WorldEvent types, together with 148,
                    // 338, 457 and 458.
                    Write((Belsavel.WorldEvent.UserWorldEventMessage)value, dest);
                    break;
                }

                case 452:
                {
                    Write((Belsavel.DisplayNotice.ValuePackNoticeMessage)value, dest);
                    break;
                }

                case 453:
                {
                    Write((Vector3Message)value, dest);
                    break;
                }

                case 454:
                {
                    // Wall types at 454 to 456 come from CellBoard, as does WallOrientation at
                    // 570. PlaceWallTileChangeEventMessage at 311 comes from Game.ChangeEvents.
                    Write((Belsavel.CellBoard.WallDecorationMessage)value, dest);
                    break;
                }

                case 455:
                {
                    Write((Belsavel.CellBoard.WallFeatureMessage)value, dest);
                    break;
                }

                case 456:
                {
                    Write((Belsavel.CellBoard.WallMessage)value, dest);
                    break;
                }

                case 457:
                {
                    Write((Belsavel.WorldEvent.WorldEventItemRewardMessage)value, dest);
                    break;
                }

                case 458:
                {
                    // WorldEventMessage at 458 ends the long single run.
                    Write((Belsavel.WorldEvent.WorldEventMessage)value, dest);
                    break;
                }

                // Keys 459 to 464 are list wrappers that follow the single run instead of joining
                // the list run at 60 to 92, and they keep name order among themselves. Adding
                // types at the end leaves every earlier number as it is, whereas inserting them
                // into the earlier run would shift all later keys.
                case 459:
                {
                    // CachedTransactionListMessage pairs with CachedTransactionMessage at 149.
                    // Both come from Shop.
                    Write((Belsavel.Shop.CachedTransactionListMessage)value, dest);
                    break;
                }

                case 460:
                {
                    // GetInstalledBinaryListMessage comes from Core.API, and
                    // InstalledBinaryListMessage at 461 from Core.GameContext. They are two types
                    // with two keys.
                    Write((Belsavel.Core.API.GetInstalledBinaryListMessage)value, dest);
                    break;
                }

                case 461:
                {
                    Write((Belsavel.Core.GameContext.InstalledBinaryListMessage)value, dest);
                    break;
                }

                case 462:
                {
                    // No OrderSlotMessage or OrderTicketMessage has a case. The slot and ticket
                    // singles are named SingleOrderSlotMessage and SingleOrderTicketMessage, at
                    // 380 and 381.
                    Write((Belsavel.OrderBoard.OrderSlotListMessage)value, dest);
                    break;
                }

                case 463:
                {
                    Write((Belsavel.OrderBoard.OrderTicketListMessage)value, dest);
                    break;
                }

                case 464:
                {
                    Write((Belsavel.Shop.StoreProductListMessage)value, dest);
                    break;
                }

                // Keys 465 to 563 are Game-namespace singles, largely in name order from
                // AppCollectGiftChangeEventMessage to WorldMessage. They come from Game and
                // children such as API, Bingo, BingoEvents, ChangeEvents, Collectibles,
                // MysteryBox, MysteryChest, Pathfinding, PowerUps, Rewards, RoomMastery, Slots,
                // Social and Tournament.
                case 465:
                {
                    Write((Belsavel.Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage)value, dest);
                    break;
                }

                case 466:
                {
                    Write((Belsavel.Game.AppConstantsMessage)value, dest);
                    break;
                }

                case 467:
                {
                    Write((Belsavel.Game.Social.Message.AppFriendProfileMessage)value, dest);
                    break;
                }

                case 468:
                {
                    // Game.Social.ChangeEvent is singular and differs from the Social.ChangeEvents
                    // namespace used by keys such as 116. Keys 465 and 468 depend on that exact
                    // spelling.
                    Write((Belsavel.Game.Social.ChangeEvent.AppGiftCollectionMessage)value, dest);
                    break;
                }

                case 469:
                {
                    Write((Belsavel.Game.AppItemMessage)value, dest);
                    break;
                }

                case 470:
                {
                    Write((Belsavel.Game.Rewards.AppRewardMessage)value, dest);
                    break;
                }

                case 471:
                {
                    Write((Belsavel.Game.AppUserInfoMessage)value, dest);
                    break;
                }

                case 472:
                {
                    Write((Belsavel.Game.AppUserItemAmountMessage)value, dest);
                    break;
                }

                case 473:
                {
                    // BingoEvents singles fill 473 to 475. BingoUserAchievementsMessage at 476
                    // comes from Game.Bingo.
                    Write((Belsavel.Game.BingoEvents.BingoEventMessage)value, dest);
                    break;
                }

                case 474:
                {
                    Write((Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage)value, dest);
                    break;
                }

                case 475:
                {
                    Write((Belsavel.Game.BingoEvents.BingoEventTaskMessage)value, dest);
                    break;
                }

                case 476:
                {
                    Write((Belsavel.Game.Bingo.BingoUserAchievementsMessage)value, dest);
                    break;
                }

                case 477:
                {
                    // The Game Buy events come from three namespaces:
                    // Game.CurrencyShop.ChangeEvents here, Game.ChangeEvents at 478 and 479, and
                    // Game.PowerUp.ChangeEvents at 480.
                    Write((Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage)value, dest);
                    break;
                }

                case 478:
                {
                    Write((Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage)value, dest);
                    break;
                }

                case 479:
                {
                    Write((Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage)value, dest);
                    break;
                }

                case 480:
                {
                    Write((Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage)value, dest);
                    break;
                }

                case 481:
                {
                    // Keys 481 to 484 are Game card types. The cards-shown-per-page change event
                    // at 483 sits next to its settings type at 484.
                    Write((Belsavel.Game.CardCapScheduleMessage)value, dest);
                    break;
                }

                case 482:
                {
                    Write((Belsavel.Game.CardCostMessage)value, dest);
                    break;
                }

                case 483:
                {
                    Write((Belsavel.Game.ChangeEvents.CardsShownPerPageChangeEventMessage)value, dest);
                    break;
                }

                case 484:
                {
                    Write((Belsavel.Game.CardsShownPerPageSettingsMessage)value, dest);
                    break;
                }

                case 485:
                {
                    // The daily bonus claim event here, DailyBonusScheduleMessage at 93 and
                    // DailyBonusNoticeMessage at 172 come from three different namespaces.
                    Write((Belsavel.Game.ChangeEvents.ClaimDailyBonusChangeEventMessage)value, dest);
                    break;
                }

                case 486:
                {
                    // The two tournament reward collection events at 486 and 488 come from
                    // Game.Tournament. CollectionRewardMessage from Game.Collectibles sits between
                    // them by name.
                    Write((Belsavel.Game.Tournament.CollectFlashTournamentRewardChangeEventMessage)value, dest);
                    break;
                }

                case 487:
                {
                    Write((Belsavel.Game.Collectibles.CollectionRewardMessage)value, dest);
                    break;
                }

                case 488:
                {
                    Write((Belsavel.Game.Tournament.CollectTournamentRewardChangeEventMessage)value, dest);
                    break;
                }

                case 489:
                {
                    // Keys 489 to 491 are Game.ChangeEvents completion events for bingo games and
                    // tournament rounds.
                    Write((Belsavel.Game.ChangeEvents.CompleteBingoGameChangeEventMessage)value, dest);
                    break;
                }

                case 490:
                {
                    Write((Belsavel.Game.ChangeEvents.CompleteFlashTournamentRoundChangeEventMessage)value, dest);
                    break;
                }

                case 491:
                {
                    Write((Belsavel.Game.ChangeEvents.CompleteTournamentRoundChangeEventMessage)value, dest);
                    break;
                }

                case 492:
                {
                    // The two Enter change events come from Game.ChangeEvents.
                    // EnterFlashTournamentMessage at 494 comes from Game.API.
                    Write((Belsavel.Game.ChangeEvents.EnterBingoFlashTournamentChangeEventMessage)value, dest);
                    break;
                }

                case 493:
                {
                    Write((Belsavel.Game.ChangeEvents.EnterBingoTournamentChangeEventMessage)value, dest);
                    break;
                }

                case 494:
                {
                    Write((Belsavel.Game.API.EnterFlashTournamentMessage)value, dest);
                    break;
                }

                case 495:
                {
                    Write((Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage)value, dest);
                    break;
                }

                case 496:
                {
                    Write((Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage)value, dest);
                    break;
                }

                case 497:
                {
                    Write((Belsavel.Game.GameCardMessage)value, dest);
                    break;
                }

                case 498:
                {
                    // GameDataMessage, GameTypeDisplayInfoMessage and GameTypeMessage come from
                    // Game.Bingo. GameCardMessage at 497 sits directly in Game, and the game type
                    // list is at 564.
                    Write((Belsavel.Game.Bingo.GameDataMessage)value, dest);
                    break;
                }

                case 499:
                {
                    Write((Belsavel.Game.Bingo.GameTypeDisplayInfoMessage)value, dest);
                    break;
                }

                case 500:
                {
                    Write((Belsavel.Game.Bingo.GameTypeMessage)value, dest);
                    break;
                }

                case 501:
                {
                    // Game.API supplies the three GenerateAndStart messages at 501 to 503, the two
                    // Get messages at 504 and 505, and 494, 534 and 546.
                    Write((Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage)value, dest);
                    break;
                }

                case 502:
                {
                    Write((Belsavel.Game.API.GenerateAndStartBingoGameMessage)value, dest);
                    break;
                }

                case 503:
                {
                    Write((Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage)value, dest);
                    break;
                }

                case 504:
                {
                    Write((Belsavel.Game.API.GetFlashTournamentLeaderboardMessage)value, dest);
                    break;
                }

                case 505:
                {
                    Write((Belsavel.Game.API.GetTournamentLeaderboardsMessage)value, dest);
                    break;
                }

                case 506:
                {
                    // GroupedWinPatternsMessage sits directly in Game. WinPatternMessage (562) and
                    // its list (569) come from Game.Bingo.
                    Write((Belsavel.Game.GroupedWinPatternsMessage)value, dest);
                    break;
                }

                case 507:
                {
                    // Keys 507 to 510 are the four Mark change events, covering flash and regular
                    // tournaments, grand prize and win patterns.
                    Write((Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage)value, dest);
                    break;
                }

                case 508:
                {
                    Write((Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage)value, dest);
                    break;
                }

                case 509:
                {
                    Write((Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage)value, dest);
                    break;
                }

                case 510:
                {
                    Write((Belsavel.Game.ChangeEvents.MarkTournamentWinPatternsSeenChangeEventMessage)value, dest);
                    break;
                }

                case 511:
                {
                    // MysteryBox supplies 511 and 512 here, and its change event comes from the
                    // nested MysteryBox.ChangeEvents at 524.
                    Write((Belsavel.Game.MysteryBox.MysteryBoxDataMessage)value, dest);
                    break;
                }

                case 512:
                {
                    Write((Belsavel.Game.MysteryBox.MysteryBoxPayoutMessage)value, dest);
                    break;
                }

                case 513:
                {
                    Write((Belsavel.Game.MysteryChest.MysteryChestPayoutMessage)value, dest);
                    break;
                }

                case 514:
                {
                    Write((Belsavel.Game.MysteryChest.MysteryChestPayoutRewardMessage)value, dest);
                    break;
                }

                case 515:
                {
                    Write((Belsavel.Game.MysteryChest.ChangeEvents.OpenChestsChangeEventMessage)value, dest);
                    break;
                }

                case 516:
                {
                    // Pathfinding singles fill 516 to 523, with card tile types before the room
                    // types by name.
                    Write((Belsavel.Game.Pathfinding.PathfindingCardCharacterTileMessage)value, dest);
                    break;
                }

                case 517:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingCardMessage)value, dest);
                    break;
                }

                case 518:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingCardPresetTileMessage)value, dest);
                    break;
                }

                case 519:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingCardTargetTileMessage)value, dest);
                    break;
                }

                case 520:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingCardTileMessage)value, dest);
                    break;
                }

                case 521:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingRoomAssetDataMessage)value, dest);
                    break;
                }

                case 522:
                {
                    Write((Belsavel.Game.Pathfinding.PathfindingRoomMessage)value, dest);
                    break;
                }

                case 523:
                {
                    Write((Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage)value, dest);
                    break;
                }

                case 524:
                {
                    // PlayMysteryBoxChangeEventMessage comes from Game.MysteryBox.ChangeEvents and
                    // is the only key from that namespace.
                    Write((Belsavel.Game.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage)value, dest);
                    break;
                }

                case 525:
                {
                    Write((Belsavel.Game.PollingResponseMessage)value, dest);
                    break;
                }

                case 526:
                {
                    Write((Belsavel.Game.PowerUps.PowerUpBehaviourMessage)value, dest);
                    break;
                }

                case 527:
                {
                    Write((Belsavel.Game.PowerUps.PowerUpMessage)value, dest);
                    break;
                }

                case 528:
                {
                    // PowerUpPackageListsMessage is a single type that sits in this run despite
                    // Lists in its name. The name alone does not place a type in a list run.
                    Write((Belsavel.Game.PowerUps.PowerUpPackageListsMessage)value, dest);
                    break;
                }

                case 529:
                {
                    Write((Belsavel.Game.PowerUps.PowerUpPackageMessage)value, dest);
                    break;
                }

                case 530:
                {
                    Write((Belsavel.Game.PowerUps.PowerUpQuantityMessage)value, dest);
                    break;
                }

                case 531:
                {
                    Write((Belsavel.Game.Bingo.PowerUpUseMessage)value, dest);
                    break;
                }

                case 532:
                {
                    // RoomMessage and RoomRewardMessage sit directly in Game, while their list
                    // sits at 106.
                    Write((Belsavel.Game.RoomMessage)value, dest);
                    break;
                }

                case 533:
                {
                    Write((Belsavel.Game.RoomRewardMessage)value, dest);
                    break;
                }

                case 534:
                {
                    Write((Belsavel.Game.API.SetTournamentUserNameMessage)value, dest);
                    break;
                }

                case 535:
                {
                    Write((Belsavel.Game.ChangeEvents.ShowFlashingTilesChangeEventMessage)value, dest);
                    break;
                }

                case 536:
                {
                    // Game.Bingo supplies 536 to 540: simulated players information, sound
                    // definition, special tile distribution, special tile and tip state.
                    Write((Belsavel.Game.Bingo.SimulatedPlayersInformationMessage)value, dest);
                    break;
                }

                case 537:
                {
                    Write((Belsavel.Game.Bingo.SoundDefinitionMessage)value, dest);
                    break;
                }

                case 538:
                {
                    Write((Belsavel.Game.Bingo.SpecialTileDistributionMessage)value, dest);
                    break;
                }

                case 539:
                {
                    Write((Belsavel.Game.Bingo.SpecialTileMessage)value, dest);
                    break;
                }

                case 540:
                {
                    Write((Belsavel.Game.Bingo.TipStateMessage)value, dest);
                    break;
                }

                case 541:
                {
                    // Game.Tournament singles fill most of 541 to 556. The flash-tournament update
                    // message at 546 comes from Game.API, and 550 and 551 come from Collectibles
                    // and RoomMastery.
                    Write((Belsavel.Game.Tournament.TournamentDataMessage)value, dest);
                    break;
                }

                case 542:
                {
                    Write((Belsavel.Game.Tournament.TournamentGroupDataMessage)value, dest);
                    break;
                }

                case 543:
                {
                    Write((Belsavel.Game.Tournament.TournamentLeaderboardMessage)value, dest);
                    break;
                }

                case 544:
                {
                    Write((Belsavel.Game.Tournament.TournamentRoomDataMessage)value, dest);
                    break;
                }

                case 545:
                {
                    Write((Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage)value, dest);
                    break;
                }

                case 546:
                {
                    Write((Belsavel.Game.API.UpdateFlashTournamentsMessage)value, dest);
                    break;
                }

                case 547:
                {
                    // The user flash tournament reward at 549 pairs with its list at 566, and the
                    // user tournament reward at 555 with its list at 567.
                    Write((Belsavel.Game.Tournament.UserFlashTournamentDataMessage)value, dest);
                    break;
                }

                case 548:
                {
                    Write((Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage)value, dest);
                    break;
                }

                case 549:
                {
                    Write((Belsavel.Game.Tournament.UserFlashTournamentRewardMessage)value, dest);
                    break;
                }

                case 550:
                {
                    Write((Belsavel.Game.Collectibles.UserRoomCollectionMessage)value, dest);
                    break;
                }

                case 551:
                {
                    Write((Belsavel.Game.RoomMastery.UserRoomMasteryMessage)value, dest);
                    break;
                }

                case 552:
                {
                    // The UserTournament singles at 552 to 556 cover data, leaderboard, match,
                    // reward and room data, each under its own key.
                    Write((Belsavel.Game.Tournament.UserTournamentDataMessage)value, dest);
                    break;
                }

                case 553:
                {
                    Write((Belsavel.Game.Tournament.UserTournamentLeaderboardMessage)value, dest);
                    break;
                }

                case 554:
                {
                    Write((Belsavel.Game.Tournament.UserTournamentMatchMessage)value, dest);
                    break;
                }

                case 555:
                {
                    Write((Belsavel.Game.Tournament.UserTournamentRewardMessage)value, dest);
                    break;
                }

                case 556:
                {
                    Write((Belsavel.Game.Tournament.UserTournamentRoomDataMessage)value, dest);
                    break;
                }

                case 557:
                {
                    // The room and tournament-group visit events at 557 and 558 come from
                    // Game.ChangeEvents.
                    Write((Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage)value, dest);
                    break;
                }

                case 558:
                {
                    Write((Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage)value, dest);
                    break;
                }

                case 559:
                {
                    Write((Belsavel.Game.Bingo.WaitingTipMessage)value, dest);
                    break;
                }

                case 560:
                {
                    Write((Belsavel.Game.Slots.WinningSymbolMessage)value, dest);
                    break;
                }

                case 561:
                {
                    Write((Belsavel.Game.Slots.WinningSymbolsForPayoutMessage)value, dest);
                    break;
                }

                case 562:
                {
                    // WinPatternMessage pairs with WinPatternListMessage at 569. The waiting tip
                    // at 559 pairs with 568 in the same way.
                    Write((Belsavel.Game.Bingo.WinPatternMessage)value, dest);
                    break;
                }

                case 563:
                {
                    Write((Belsavel.Game.WorldMessage)value, dest);
                    break;
                }

                // Keys 564 to 569 are six more Game list wrappers placed after the Game single
                // run. Their stems match the singles at 500, 537, 549, 555, 559 and 562.
                case 564:
                {
                    Write((Belsavel.Game.Bingo.GameTypeListMessage)value, dest);
                    break;
                }

                case 565:
                {
                    Write((Belsavel.Game.Bingo.SoundDefinitionListMessage)value, dest);
                    break;
                }

                case 566:
                {
                    Write((Belsavel.Game.Tournament.UserFlashTournamentRewardListMessage)value, dest);
                    break;
                }

                case 567:
                {
                    Write((Belsavel.Game.Tournament.UserTournamentRewardListMessage)value, dest);
                    break;
                }

                case 568:
                {
                    Write((Belsavel.Game.Bingo.WaitingTipListMessage)value, dest);
                    break;
                }

                case 569:
                {
                    Write((Belsavel.Game.Bingo.WinPatternListMessage)value, dest);
                    break;
                }

                // Keys 570 to 576 close the table. Two of these types are nested inside message
                // types, and the rest sit in CellBoard, Core.Initialization and Core. Where a
                // target here is a value type, the cast unboxes: a null value then throws
                // NullReferenceException, and an object of another type throws
                // InvalidCastException, before Write runs.
                case 570:
                {
                    Write((Belsavel.CellBoard.WallOrientation)value, dest);
                    break;
                }

                case 571:
                {
                    // BuildEnvironment comes from Core.Initialization, the same namespace as the
                    // prefab and config types at 8, 123, 312 and 313.
                    Write((Belsavel.Core.Initialization.BuildEnvironment)value, dest);
                    break;
                }

                case 572:
                {
                    // ErrorType is reached through its containing type, ErrorMessage, whose own
                    // key is 193. The two keys dispatch different types.
                    Write((Belsavel.Core.API.ErrorMessage.ErrorType)value, dest);
                    break;
                }

                case 573:
                {
                    // ItemRewardType is nested in RewardItemMessage, key 361. Its path names the
                    // containing type as a segment.
                    Write((Belsavel.Items.RewardItemMessage.ItemRewardType)value, dest);
                    break;
                }

                case 574:
                {
                    // AssetQuality, Direction and Anchor sit directly in Core and take the last
                    // three keys.
                    Write((Belsavel.Core.AssetQuality)value, dest);
                    break;
                }

                case 575:
                {
                    Write((Belsavel.Core.Direction)value, dest);
                    break;
                }

                case 576:
                {
                    // Anchor holds the highest key, 576. The next type added to the table would
                    // take 577, and until then any key of 577 or more reaches no case.
                    Write((Belsavel.Core.Anchor)value, dest);
                    break;
                }

            }
        }
    }
}
