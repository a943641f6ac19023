/*
 * Reads an AppConstantsMessage from a protobuf stream and writes an AppFriendProfileMessage to
 * one, as two static members of a protobuf-net TypeModel subclass. Read pulls field headers in a
 * loop until the message ends and dispatches on the field number. Each case creates the target
 * object if needed, registers it with the reader, and stores one field. Nested messages are handed
 * to other Read overloads inside a sub-item region, repeated fields are appended to any existing
 * array, and unknown fields are skipped. Write checks the exact runtime type, then emits fields in
 * ascending number order: scalar numbers always, and strings, arrays and nested messages only when
 * non-null.
 */
namespace Belsavel.Core.Protobuf
{

using System;
public sealed partial class S8ProtobufTypeModel: global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges the stream into value when the caller passes an existing instance, or builds a new
    /// one when value is null. Scalar and string fields present in the stream overwrite what value
    /// already holds. Repeated fields are appended, and nested messages are merged into their
    /// current objects. The result is never null: even an empty message yields a fresh
    /// AppConstantsMessage from the fallback after the loop.
    /// </summary>
    static private global::Belsavel.Game.AppConstantsMessage Read(global::Belsavel.Game.AppConstantsMessage value, global::ProtoBuf.ProtoReader source)
    {
        // Holds the current field number for the switch. Cases 101, 700 and 701 also reuse it as
        // scratch space, first for the list's field number and then for an array offset. The loop
        // header reassigns it from ReadFieldHeader before it is tested again.
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. Every case ends with continue, so control always goes back to read the
        // next header rather than falling out of the switch.
        while (((fieldNumber = source.ReadFieldHeader())) > 0) { switch(fieldNumber)
        {
            case 1:
            {
                // The object is created only on the first field actually seen. NoteObject
                // registers the new instance with the reader before any of its fields are filled.
                // This same guard starts every case below, so whichever field arrives first
                // triggers the creation.
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        // StartSubItem enters the length-delimited bytes of the nested message.
                        // tmp starts as the current sharedConstants, so a repeated occurrence of
                        // field 1 merges into the existing object instead of replacing it. The
                        // Read overload used is the one chosen by tmp's static type.
                        global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Core.AppConstants.SharedConstantsMessage tmp;
                        tmp = value.sharedConstants;
                        tmp = Read(tmp, source);
                        // Closes the region opened by StartSubItem and returns the reader to the
                        // outer message. The two calls must stay paired around the nested Read, or
                        // later fields would be read against the wrong bounds.
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                        // Keeps the previous reference if the nested read returned null, so a
                        // field already set is never cleared by this step.
                        if(tmp != null) value.sharedConstants = tmp;
                    }
                    
                continue;
            }
            case 2:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    // Field 2 is read as a 64-bit varint, while most of the neighbouring fields
                    // use ReadInt32. The reader call must match the member's type and the wire
                    // format the writer used.
                    value.invalidBingoDelay = source.ReadInt64();
                continue;
            }
            case 3:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.countdownMaxSoundNumber = source.ReadInt32();
                continue;
            }
            case 4:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.gameInitialDelay = source.ReadInt32();
                continue;
            }
            case 5:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.levelUpDialogMinLevel = source.ReadInt32();
                continue;
            }
            case 6:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.countdownStartsAtBingosRemaining = source.ReadInt32();
                continue;
            }
            case 7:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.fewBingosRemainingNoticeGap = source.ReadInt32();
                continue;
            }
            case 8:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.fewBingosRemainingNoticeLength = source.ReadInt32();
                continue;
            }
            case 9:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.extraBallsCountDown = source.ReadInt32();
                continue;
            }
            case 10:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.extraBallsCount = source.ReadInt32();
                continue;
            }
            case 11:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.extraBallsUpsellItemId = source.ReadInt32();
                continue;
            }
            case 12:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    // ReadSingle reads a 32-bit float. Fields 12 to 14 are the only float fields
                    // in this message.
                    value.postGameViewDelay = source.ReadSingle();
                continue;
            }
            case 13:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.minimumCountdownTime = source.ReadSingle();
                continue;
            }
            case 14:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.maximumCountdownTime = source.ReadSingle();
                continue;
            }
            case 15:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.ticketsCurrencyId = source.ReadInt32();
                continue;
            }
            case 16:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.keysCurrencyId = source.ReadInt32();
                continue;
            }
            case 17:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.autoDaubFeatureMinLevel = source.ReadInt32();
                continue;
            }
            case 18:
            {
                // Field 18 follows the same sub-item merge pattern as field 1. The reader enters
                // the nested bytes, the matching Read overload merges them into the existing
                // cardsShownPerPageSettingsMessage, and the reader leaves the region.
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Game.CardsShownPerPageSettingsMessage tmp;
                        tmp = value.cardsShownPerPageSettingsMessage;
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                        if(tmp != null) value.cardsShownPerPageSettingsMessage = tmp;
                    }
                    
                continue;
            }
            case 19:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.extraBallsMinLevel = source.ReadInt32();
                continue;
            }
            case 20:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    // Another 64-bit field, like fields 2 and 27. A value outside the int range
                    // still fits here.
                    value.dailyBonusInterval = source.ReadInt64();
                continue;
            }
            case 21:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.initialDailyBonus = source.ReadInt32();
                continue;
            }
            case 22:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Game.Bingo.GameDataMessage tmp;
                        tmp = value.FTUEGameData;
                        // The GameDataMessage overload merges the nested data into any
                        // FTUEGameData object already present, following the same pattern as
                        // fields 1 and 18.
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                        if(tmp != null) value.FTUEGameData = tmp;
                    }
                    
                continue;
            }
            case 23:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.bingoHintsStartsAtRemainingPercentage = source.ReadInt32();
                continue;
            }
            case 24:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.bingoHintsMaxLevel = source.ReadInt32();
                continue;
            }
            case 25:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.defaultWorldId = source.ReadInt32();
                continue;
            }
            case 26:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.dummyTournamentRoomId = source.ReadInt32();
                continue;
            }
            case 27:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.tournamentLeaderboardsUpdateBufferTime = source.ReadInt64();
                continue;
            }
            case 28:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.specialWorldId = source.ReadInt32();
                continue;
            }
            case 29:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        // A string field can be sent more than once. The last occurrence wins, and
                        // the null check leaves the earlier string in place if the read yields
                        // null.
                        string tmp = source.ReadString();
                        if(tmp != null) value.collectionIconFormat = tmp;
                    }
                    
                continue;
            }
            case 30:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) value.collectionSilhouetteIconFormat = tmp;
                    }
                    
                continue;
            }
            case 31:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.flashTournamentGroupId = source.ReadInt32();
                continue;
            }
            case 32:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    // ReadBoolean reads a varint; on the protobuf wire any nonzero value means
                    // true.
                    value.shouldShowFlashingTilesToggle = source.ReadBoolean();
                continue;
            }
            // Field numbers jump from 32 to 100 and later to 200, 300, 400 and beyond. The switch
            // matches each number exactly, so a new field needs its own case with the same number
            // the writer uses.
            case 100:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.powerUpChargeAmountPerDaub = source.ReadInt32();
                continue;
            }
            case 101:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        // A repeated int field can arrive in two encodings, and both are accepted.
                        // In the packed form, one length-delimited field holds all the values. In
                        // the unpacked form, each value is its own field carrying the same number.
                        // The values read are gathered in list_tmp and added to the end of the
                        // existing array.
                        int[] tmp = value.powerUpChargeRequiredPerLevel;
                        global::System.Collections.Generic.List<int> list_tmp = new global::System.Collections.Generic.List<int>();
                        
                        // If a 'packed' list, then enter the sub-stream and read until we hit the end
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            // In the packed branch, HasSubValue keeps returning true while bytes
                            // remain inside the length-delimited block. Each value in the block is
                            // then read as a varint.
                            global::ProtoBuf.SubItemToken listToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                list_tmp.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(listToken, source);
                        }
                        else
                        {
                            // otherwise just loop through reading each individually as normal (assuming that it will
                            // be valid to do so)
                            int read;
                            // The list's field number (101) is saved so that TryReadFieldHeader
                            // can recognise the next element. TryReadFieldHeader consumes the next
                            // header only if it carries this same number. Consecutive unpacked
                            // elements are therefore gathered in one pass, and a different field
                            // is left for the main loop.
                            fieldNumber = source.FieldNumber;
                            do {read = source.ReadInt32(); list_tmp.Add(read);} while(source.TryReadFieldHeader(fieldNumber));
                        }
                        // Elements are appended, not replaced. For example, if the existing array
                        // is [5, 10] and the stream supplies 15 and 20, oldLen is 2. newArr then
                        // gets length 4, the old values are copied to positions 0 and 1, and the
                        // new ones go to positions 2 and 3, giving [5, 10, 15, 20].
                        int oldLen = tmp == null ? 0 : tmp.Length;
                        fieldNumber = oldLen;
                        int[] newArr = new int[oldLen + list_tmp.Count];
                        // The copy of old elements runs only when oldLen is nonzero. This also
                        // covers a null tmp, because oldLen is 0 in that case.
                        if(fieldNumber != 0) tmp.CopyTo(newArr, 0);
                        list_tmp.CopyTo(newArr, fieldNumber);
                        tmp = newArr;
                        // The member is given a new array. Any reference held to the old array
                        // keeps only the old elements.
                        if(tmp != null) value.powerUpChargeRequiredPerLevel = tmp;
                    }
                    
                continue;
            }
            case 102:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.instantBoostCostGroupId = source.ReadInt32();
                continue;
            }
            case 103:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.instantBoostFeatureMinLevel = source.ReadInt32();
                continue;
            }
            case 200:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.cardsPerPage = source.ReadInt32();
                continue;
            }
            case 201:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.cardsPerRow = source.ReadInt32();
                continue;
            }
            case 202:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToStringDictionaryMessage tmp;
                        tmp = value.wheelPrefabNames;
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                        if(tmp != null) value.wheelPrefabNames = tmp;
                    }
                    
                continue;
            }
            case 203:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        IntToStringDictionaryMessage tmp;
                        tmp = value.cardCollectionPrefabNames;
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                        if(tmp != null) value.cardCollectionPrefabNames = tmp;
                    }
                    
                continue;
            }
            case 300:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.favorPerMysteryChestKey = source.ReadInt32();
                continue;
            }
            case 400:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.ftueTutorialId = source.ReadInt32();
                continue;
            }
            case 401:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.bingoHintsTutorialId = source.ReadInt32();
                continue;
            }
            case 402:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.bingoHintsDisabledTutorialId = source.ReadInt32();
                continue;
            }
            case 403:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.worldMapIntroTutorialId = source.ReadInt32();
                continue;
            }
            case 404:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.slotsIntroTutorialId = source.ReadInt32();
                continue;
            }
            case 500:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.fbTimeLimitPerRequest = source.ReadInt32();
                continue;
            }
            case 501:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.fbGiftKeysItemId = source.ReadInt32();
                continue;
            }
            case 502:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.fbGiftPowerUpItemId = source.ReadInt32();
                continue;
            }
            case 503:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.facebookFriendUpdateInterval = source.ReadInt32();
                continue;
            }
            case 600:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.lteDialogPopupCooldown = source.ReadInt32();
                continue;
            }
            case 700:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        // Same two-encoding append logic as field 101, but for 64-bit values. Both
                        // the packed and the unpacked branch use ReadInt64.
                        long[] tmp = value.lapseNotificationSchedule;
                        global::System.Collections.Generic.List<long> list_tmp = new global::System.Collections.Generic.List<long>();
                        
                        // If a 'packed' list, then enter the sub-stream and read until we hit the end
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken listToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                list_tmp.Add(source.ReadInt64());
                            global::ProtoBuf.ProtoReader.EndSubItem(listToken, source);
                        }
                        else
                        {
                            // otherwise just loop through reading each individually as normal (assuming that it will
                            // be valid to do so)
                            long read;
                            fieldNumber = source.FieldNumber;
                            // The unpacked form reads consecutive headers that repeat field 700.
                            // Each value read is added to list_tmp before the next header is
                            // checked.
                            do {read = source.ReadInt64(); list_tmp.Add(read);} while(source.TryReadFieldHeader(fieldNumber));
                        }
                        int oldLen = tmp == null ? 0 : tmp.Length;
                        fieldNumber = oldLen;
                        // This uses the same append arithmetic as field 101. Old values are placed
                        // first, and the values from the stream follow at offset oldLen.
                        long[] newArr = new long[oldLen + list_tmp.Count];
                        if(fieldNumber != 0) tmp.CopyTo(newArr, 0);
                        list_tmp.CopyTo(newArr, fieldNumber);
                        tmp = newArr;
                        if(tmp != null) value.lapseNotificationSchedule = tmp;
                    }
                    
                continue;
            }
            case 701:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    {
                        string[] tmp = value.lapseMessageNotifications;
                        global::System.Collections.Generic.List<string> list_tmp = new global::System.Collections.Generic.List<string>();
                        
                        // Strings are length-delimited, and the protobuf format has no packed form
                        // for them. So only the one-element-per-field form is read here.
                        string read;
                        fieldNumber = source.FieldNumber;
                        // The loop gathers every consecutive field 701 into list_tmp. The combined
                        // array then has the existing elements first, followed by the new ones in
                        // stream order.
                        do {read = source.ReadString(); list_tmp.Add(read);} while(source.TryReadFieldHeader(fieldNumber));
                        int oldLen = tmp == null ? 0 : tmp.Length;
                        fieldNumber = oldLen;
                        string[] newArr = new string[oldLen + list_tmp.Count];
                        if(fieldNumber != 0) tmp.CopyTo(newArr, 0);
                        list_tmp.CopyTo(newArr, fieldNumber);
                        tmp = newArr;
                        if(tmp != null) value.lapseMessageNotifications = tmp;
                    }
                    
                continue;
            }
            case 800:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.questIntroPopupTimeCutoff = source.ReadInt32();
                continue;
            }
            case 900:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    // Fields 900 and 901 are read as 64-bit varints.
                    value.freePowerUpStartTime = source.ReadInt64();
                continue;
            }
            case 901:
            {
                if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    value.freePowerUpEndTime = source.ReadInt64();
                continue;
            }
            // Field numbers with no case here are consumed by SkipField according to their wire
            // type. The loop then carries on, so extra fields in the data do not stop the rest of
            // the message from being read.
            default:
            {
                    if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
                    source.SkipField();
                continue;
            }
        }}
        // Reached when the loop exits. If the message had no fields at all, value is still created
        // here, so callers always receive an object.
        if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.AppConstantsMessage(), source);
        return value;
    }
/// <summary>
/// Serialises an AppFriendProfileMessage field by field, in ascending field-number order.
/// </summary>
private static void Write(global::Belsavel.Game.Social.Message.AppFriendProfileMessage value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact declared type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype, because only this type's own fields are written below.
        if((object)value.GetType() != typeof(global::Belsavel.Game.Social.Message.AppFriendProfileMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Social.Message.AppFriendProfileMessage), value.GetType());

        // Null strings are left out entirely, header included. A reader of this data then keeps
        // whatever default or existing value the field had.
        if(value.profileId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.profileId, dest);
        }
        if(value.fbuid != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.fbuid, dest);
        }
        if(value.name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value.name, dest);
        }
        // Numeric fields are written every time, including zeros, each as a header followed by a
        // varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.level, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.bingos, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.daubs, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.cardsPlayed, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.boostsUsed, dest);
        // The array is written unpacked, with one header per element, which the unpacked branch of
        // a repeated-field reader accepts. A null array writes nothing, and so does an empty one,
        // because the loop body never runs.
        if(value.completedQuestIds != null)
        {
            int[] oval = value.completedQuestIds;
            for(int i = 0; i < oval.Length; i++)
            {
                int element = oval[i];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(element, dest);
            }
        }
        if(value.userRoomCollectionMap != null)
        {
            // The nested message is written as a length-delimited field. StartSubItem opens the
            // region, the Write overload for UserRoomCollectionListMessage fills it, and
            // EndSubItem closes it, completing the length. The three calls must stay in this
            // order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.userRoomCollectionMap, dest);
                                global::Belsavel.Game.Collectibles.UserRoomCollectionListMessage obj = value.userRoomCollectionMap;
                        Write(obj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        // Field 11 is written as a 64-bit varint, unlike the 32-bit fields around it.
        global::ProtoBuf.ProtoWriter.WriteInt64(value.experience, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.tournamentsPlayed, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.highestTournamentRank, dest);
    }

}
}
