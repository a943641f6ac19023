/*
 * Serializes and deserializes several game and purchase event messages by hand against the
 * protobuf-net reader and writer, as part of a TypeModel partial class. Each Write first rejects
 * subtypes, then emits fields in ascending field-number order: integers always, strings and nested
 * messages only when non-null, with nested messages framed by StartSubItem/EndSubItem and handed
 * to the Write overload for their type. Each Read loops over field headers until the reader
 * reports none, creates its target lazily, assigns scalars directly and hands nested fields to the
 * matching Read overload inside a sub-item frame. Unknown field numbers are skipped, and each
 * reader shown returns a non-null object even for an empty payload. Overload resolution on the
 * static parameter type decides which reader or writer runs, so the nested calls chain across the
 * class.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        /// <summary>
        /// Fields 1–4 and 11–14 are plain int32 values, field 5 is a PowerUpUseListMessage and
        /// fields 6–10 are IntToIntDictionaryMessage sub-messages; passing null builds a new
        /// object, while passing an existing one makes the incoming fields overwrite it in place.
        /// </summary>
        private static global::Belsavel.Game.Bingo.BingoUserAchievementsMessage Read(global::Belsavel.Game.Bingo.BingoUserAchievementsMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns the field number of the next key and 0 at the end of the
            // current message or sub-item span, which ends the loop; for example the key byte 0x08
            // decodes as field 1 with varint wire type (0x08 >> 3 = 1).
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        // Creation is repeated in every case so that whichever field arrives first
                        // builds the object; it must happen before any member access, or the
                        // assignment below would dereference null.
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            // The new object is registered with the reader right after
                            // construction and before any of its fields are filled.
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // A field that appears twice in the stream is simply assigned twice, so
                        // the last occurrence wins; bytes 0x08 0x07 leave cardsBingoed at 7.
                        instance.cardsBingoed = source.ReadInt32();
                        break;
                    }
                    case 2: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.userDaubs = source.ReadInt32();
                        break;
                    }
                    case 3: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.cardsPlayed = source.ReadInt32();
                        break;
                    }
                    case 4: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.boostsUsed = source.ReadInt32();
                        break;
                    }
                    case 5: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // The current value is fetched only after the lazy-creation block, because
                        // instance is guaranteed non-null from that point on, and it is handed to
                        // the nested reader so an existing list can be filled rather than
                        // replaced.
                        global::Belsavel.Game.Bingo.PowerUpUseListMessage field = instance.powerUpsUsed;
                        // StartSubItem consumes the length prefix and limits the reader to that
                        // many bytes, so the nested Read's ReadFieldHeader returns 0 at the end of
                        // the sub-message instead of running into the parent's next field.
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Game.Bingo.PowerUpUseListMessage v = Read(field, source);
                        // The token from StartSubItem has to be handed back here so the reader
                        // leaves the nested span and resumes the outer loop at the correct
                        // position.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        global::Belsavel.Game.Bingo.PowerUpUseListMessage local2 = v;
                        // A null result from the nested reader leaves the existing powerUpsUsed
                        // untouched instead of clearing it.
                        if(local2 == null) break;
                        instance.powerUpsUsed = local2;
                        break;
                    }
                    case 6: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Fields 6 to 10 all use this same dictionary pattern, each reading into
                        // its own member, so a stream carrying field 6 affects only bonusDaubs and
                        // never the other maps.
                        IntToIntDictionaryMessage field2 = instance.bonusDaubs;
                        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToIntDictionaryMessage v2 = Read(field2, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
                        IntToIntDictionaryMessage local3 = v2;
                        if(local3 == null) break;
                        instance.bonusDaubs = local3;
                        break;
                    }
                    case 7: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        IntToIntDictionaryMessage field3 = instance.bingosAtNumberOfBallsCalledMap;
                        global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToIntDictionaryMessage v3 = Read(field3, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken3, source);
                        IntToIntDictionaryMessage local4 = v3;
                        if(local4 == null) break;
                        instance.bingosAtNumberOfBallsCalledMap = local4;
                        break;
                    }
                    case 8: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        IntToIntDictionaryMessage field4 = instance.winPatternGainedList;
                        global::ProtoBuf.SubItemToken subItemToken4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToIntDictionaryMessage v4 = Read(field4, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken4, source);
                        IntToIntDictionaryMessage local5 = v4;
                        if(local5 == null) break;
                        instance.winPatternGainedList = local5;
                        break;
                    }
                    case 9: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        IntToIntDictionaryMessage field5 = instance.winRanks;
                        global::ProtoBuf.SubItemToken subItemToken5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToIntDictionaryMessage v5 = Read(field5, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken5, source);
                        IntToIntDictionaryMessage local6 = v5;
                        if(local6 == null) break;
                        instance.winRanks = local6;
                        break;
                    }
                    case 10: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        IntToIntDictionaryMessage field6 = instance.bingoBallCalledCounts;
                        global::ProtoBuf.SubItemToken subItemToken6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToIntDictionaryMessage v6 = Read(field6, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken6, source);
                        IntToIntDictionaryMessage local7 = v6;
                        if(local7 == null) break;
                        instance.bingoBallCalledCounts = local7;
                        break;
                    }
                    case 11: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Fields 11 to 14 return to plain int32 values; like every scalar here, a
                        // missing field leaves whatever the constructor or the supplied instance
                        // already held.
                        instance.openedChestsCount = source.ReadInt32();
                        break;
                    }
                    case 12: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.maxCashPerGame = source.ReadInt32();
                        break;
                    }
                    case 13: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.tournamentsPlayedCount = source.ReadInt32();
                        break;
                    }
                    case 14: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.highestTournamentRank = source.ReadInt32();
                        break;
                    }
                    // Unknown field numbers still cause the object to be created, so a payload
                    // holding only unrecognised fields yields an empty instance rather than null.
                    default: {
                        if(instance == null) {
                            global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // SkipField discards the unknown value according to its wire type, so
                        // those bytes are not kept on the object and are absent if it is written
                        // back out.
                        source.SkipField();
                        break;
                    }
                }
            }
            // Reached when the payload had no fields at all and no instance was supplied; the
            // caller then receives a default-constructed object instead of null.
            if(instance == null) {
                global::Belsavel.Game.Bingo.BingoUserAchievementsMessage local = new global::Belsavel.Game.Bingo.BingoUserAchievementsMessage();
                global::ProtoBuf.ProtoReader.NoteObject(local, source);
                instance = local;
            }
            return instance;
        }
        /// <summary>
        /// Emits fields 1 to 5 in ascending order: the nested change event, two int32 identifiers,
        /// then the cost and reward currency groups.
        /// </summary>
        private static void Write(global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage instance, global::ProtoBuf.ProtoWriter writer) {
            // The comparison is on the exact runtime type, so an instance of a derived class is
            // rejected rather than written with only this type's fields.
            if(instance.GetType() != typeof(global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage), instance.GetType());
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = instance.ChangeEventMessage;
            // The empty branch means a null nested event produces no bytes at all; on reading,
            // field 1 is then absent and the reader leaves ChangeEventMessage at its default.
            if(changeEvent == null) {
            }
            else {
                // Length-delimited nested messages use WireType.String; the key for field 1 is (1
                // << 3) | 2 = 0x0A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region, the nested Write fills it, and
                // EndSubItem closes it with the matching token, so the three calls must stay
                // together in this order.
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            int itemId = instance.itemId;
            // Integer fields are written even when zero; itemId 0 produces 0x10 0x00, and itemId
            // 300 produces key 0x10 followed by the varint 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt32 emits a varint, so under the protobuf encoding a negative id takes ten
            // bytes rather than five.
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
            int consumedCurrencyId = instance.consumedCurrencyId;
            // Field 3 with varint wire type has key (3 << 3) | 0 = 0x18.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(consumedCurrencyId, writer);
            // Cost and reward share one type and one Write overload; only the field numbers 4 and
            // 5 tell them apart in the stream.
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCostGroupMessage = instance.currencyCostGroupMessage;
            if(currencyCostGroupMessage == null) {
            }
            else {
                // Key for field 4, length-delimited: (4 << 3) | 2 = 0x22.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(currencyCostGroupMessage, writer);
                Write(currencyCostGroupMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
            }
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroupMessage = instance.currencyRewardGroupMessage;
            if(currencyRewardGroupMessage == null) {
            }
            else {
                // Key for field 5, length-delimited: (5 << 3) | 2 = 0x2A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoWriter.StartSubItem(currencyRewardGroupMessage, writer);
                Write(currencyRewardGroupMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken3, writer);
            }
        }
        /// <summary>
        /// Field numbers mirror the writer above: 1 change event, 2 itemId, 3 consumedCurrencyId, 4
        /// cost group, 5 reward group; fields are accepted in any order.
        /// </summary>
        private static global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage Read(global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // The base change event is read as a nested sub-message and merged into
                        // the current value, with the same null-keeps-existing rule as every other
                        // nested field.
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage field = instance.ChangeEventMessage;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage v = Read(field, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage local2 = v;
                        if(local2 == null) break;
                        instance.ChangeEventMessage = local2;
                        break;
                    }
                    case 2: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Both ids are read as int32 varints to match the WriteInt32 calls; a
                        // repeated field number overwrites the earlier value.
                        instance.itemId = source.ReadInt32();
                        break;
                    }
                    case 3: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.consumedCurrencyId = source.ReadInt32();
                        break;
                    }
                    case 4: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Cost and reward are read through the same GameCurrencyAmountGroupMessage
                        // overload, each into its own member, so field 4 can never land in the
                        // reward slot.
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage field2 = instance.currencyCostGroupMessage;
                        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage v2 = Read(field2, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage local3 = v2;
                        if(local3 == null) break;
                        instance.currencyCostGroupMessage = local3;
                        break;
                    }
                    case 5: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage field3 = instance.currencyRewardGroupMessage;
                        global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage v3 = Read(field3, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken3, source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage local4 = v3;
                        if(local4 == null) break;
                        instance.currencyRewardGroupMessage = local4;
                        break;
                    }
                    // Unknown fields are skipped here as well, so a newer sender adding a field 6
                    // does not break this reader.
                    default: {
                        if(instance == null) {
                            global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        source.SkipField();
                        break;
                    }
                }
            }
            // Guarantees a non-null return for an empty payload with no supplied instance.
            if(instance == null) {
                global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage local = new global::Belsavel.Game.CurrencyShop.ChangeEvents.BuyCurrencyPackageChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(local, source);
                instance = local;
            }
            return instance;
        }
        /// <summary>
        /// Writes the nested change event as field 1 when present, then roomId and promptCount as
        /// fields 2 and 3.
        /// </summary>
        private static void Write(global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage instance, global::ProtoBuf.ProtoWriter writer) {
            if(instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage), instance.GetType());
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = instance.ChangeEventMessage;
            if(changeEvent == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // roomId is always emitted, so a reader of this output sees field 2 even when the
            // value is 0.
            int roomId = instance.roomId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
            int promptCount = instance.promptCount;
            // Key for field 3 is 0x18; a promptCount of 2 becomes the bytes 0x18 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(promptCount, writer);
        }
        /// <summary>
        /// Mirrors the writer above: field 1 nested change event, fields 2 and 3 int32 values,
        /// anything else skipped.
        /// </summary>
        private static global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Instance is non-null here because of the block just above, which makes
                        // reading ChangeEventMessage safe before the nested read.
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage field = instance.ChangeEventMessage;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage v = Read(field, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage local2 = v;
                        if(local2 == null) break;
                        instance.ChangeEventMessage = local2;
                        break;
                    }
                    case 2: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Plain int32 assignment; the last occurrence of field 2 in the stream
                        // wins.
                        instance.roomId = source.ReadInt32();
                        break;
                    }
                    case 3: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.promptCount = source.ReadInt32();
                        break;
                    }
                    default: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Unknown fields are dropped, not stored.
                        source.SkipField();
                        break;
                    }
                }
            }
            // An empty payload still yields a default-constructed message.
            if(instance == null) {
                global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyExtraBallsChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(local, source);
                instance = local;
            }
            return instance;
        }
        /// <summary>
        /// Writes six fields in order: nested change event, powerUpId, instantPowerUpUsedCount,
        /// roomId, a 64-bit secondsFromStartOfGame and the nested cost group.
        /// </summary>
        private static void Write(global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage instance, global::ProtoBuf.ProtoWriter writer) {
            if(instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage), instance.GetType());
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = instance.ChangeEventMessage;
            if(changeEvent == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // powerUpId, instantPowerUpUsedCount and roomId are each written unconditionally as
            // int32 varints under keys 0x10, 0x18 and 0x20.
            int powerUpId = instance.powerUpId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(powerUpId, writer);
            int instantPowerUpUsedCount = instance.instantPowerUpUsedCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(instantPowerUpUsedCount, writer);
            int roomId = instance.roomId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
            // This field is a long and is written with WriteInt64; the key for field 5 is (5 << 3)
            // | 0 = 0x28, so 90 seconds encodes as 0x28 0x5A.
            long secondsFromStartOfGame = instance.secondsFromStartOfGame;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(secondsFromStartOfGame, writer);
            // The cost group goes out as field 6 with key (6 << 3) | 2 = 0x32 only when non-null;
            // a null cost leaves the field absent.
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage cost = instance.cost;
            if(cost == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(cost, writer);
                Write(cost, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
            }
        }
        /// <summary>
        /// Like the other readers here, this one constructs the type when no instance is supplied,
        /// also for an empty payload.
        /// </summary>
        private static global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage instance, global::ProtoBuf.ProtoReader source) {
            // Field numbers mirror the writer above, with field 5 read as int64 and field 6 as a
            // nested currency group.
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local0 = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local0, source);
                            instance = local0;
                        }
                        // The nested change event is read into the current value inside its own
                        // sub-item span, so its field numbers do not clash with this message's
                        // fields 1 to 6.
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage field = instance.ChangeEventMessage;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage v = Read(field, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage local = v;
                        // A null nested result keeps the previous ChangeEventMessage.
                        if(local == null) break;
                        instance.ChangeEventMessage = local;
                        break;
                    }
                    case 2: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Fields 2 to 4 are int32 varints assigned directly; absent fields keep
                        // their existing values.
                        instance.powerUpId = source.ReadInt32();
                        break;
                    }
                    case 3: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.instantPowerUpUsedCount = source.ReadInt32();
                        break;
                    }
                    case 4: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        instance.roomId = source.ReadInt32();
                        break;
                    }
                    case 5: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Field 5 must be read with ReadInt64 to match the writer's WriteInt64,
                        // otherwise values beyond the int32 range would not round-trip.
                        instance.secondsFromStartOfGame = source.ReadInt64();
                        break;
                    }
                    case 6: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // The cost group is merged through the shared currency-group reader,
                        // replacing cost only when that reader returns non-null.
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage field2 = instance.cost;
                        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage v2 = Read(field2, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
                        global::Belsavel.Currency.GameCurrencyAmountGroupMessage local2 = v2;
                        if(local2 == null) break;
                        instance.cost = local2;
                        break;
                    }
                    default: {
                        if(instance == null) {
                            global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(local, source);
                            instance = local;
                        }
                        // Unknown fields are skipped and not stored.
                        source.SkipField();
                        break;
                    }
                }
            }
            // Ensures a non-null result when the payload is empty and no instance was supplied.
            if(instance == null) {
                global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage local = new global::Belsavel.Game.ChangeEvents.BuyInstantPowerUpChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(local, source);
                instance = local;
            }
            return instance;
        }
        /// <summary>
        /// Writes five fields in order: nested change event, itemId as int32, the hash string, the
        /// added power-ups dictionary and the client-side cost group.
        /// </summary>
        private static void Write(global::Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage instance, global::ProtoBuf.ProtoWriter writer) {
            if(instance.GetType() != typeof(global::Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUp.ChangeEvents.BuyPowerUpPackageChangeEventMessage), instance.GetType());
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = instance.ChangeEventMessage;
            if(changeEvent == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
            // itemId is always written under key 0x10, even when it is 0.
            int itemId = instance.itemId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
            // A null hash is skipped entirely, so the reader sees no field 3 and leaves the hash
            // at its default.
            global::System.String hash = instance.hash;
            if(hash == null) {
            }
            else {
                // Strings share WireType.String with nested messages; the key for field 3 is (3 <<
                // 3) | 2 = 0x1A, followed by a length prefix and the UTF-8 bytes written by
                // WriteString.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(hash, writer);
            }
            // The added power-ups are a dictionary sub-message written as field 4 (key 0x22)
            // through the IntToIntDictionaryMessage overload, the same type the achievements
            // reader uses for its map fields.
            IntToIntDictionaryMessage powerUpsAdded = instance.powerUpsAdded;
            if(powerUpsAdded == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(powerUpsAdded, writer);
                Write(powerUpsAdded, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
            }
            // clientCostSpent is written as field 5 (key 0x2A) only when non-null, using the same
            // currency-group writer as the cost and reward fields above.
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage clientCostSpent = instance.clientCostSpent;
            if(clientCostSpent == null) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken3 = global::ProtoBuf.ProtoWriter.StartSubItem(clientCostSpent, writer);
                Write(clientCostSpent, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken3, writer);
            }
        }
    }
}
