/*
 * Converts bingo event messages to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. There are Write and Read pairs for the event, payout-reward and
 * task messages, plus a Write for the user achievements message. Each Write checks the exact
 * runtime type, then emits fields in ascending field-number order and leaves out null references.
 * Each Read loops over field headers, creates its target on the first header and switches on the
 * field number. Nested messages sit inside StartSubItem/EndSubItem pairs, so the event message
 * calls into the task serializer, which in turn calls into the reward serializers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        /// <summary>
        /// Writes one event message as a sequence of tagged fields: a nested event message (field
        /// 1), repeated tasks (2), the chest payout cap (3) and four optional strings (4 to 7), all
        /// read back by the matching Read below.
        /// </summary>
        private static void Write(Belsavel.Game.BingoEvents.BingoEventMessage obj, ProtoWriter writer) {
            // The match must be exact, so an instance of a derived type is reported as an
            // unexpected subtype rather than being written with only the base fields.
            if(obj.GetType() != typeof(Belsavel.Game.BingoEvents.BingoEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.BingoEvents.BingoEventMessage), obj.GetType());
            // A null nested message produces no bytes at all, so a reader merging into an existing
            // object keeps whatever event message it already had.
            Belsavel.LimitedTimeEvents.LimitedTimeEventMessage val_eventMessage = obj.eventMessage;
            if(val_eventMessage != null) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The token returned here must be passed to EndSubItem after the nested Write,
                    // which lets the writer fill in the length prefix of this length-delimited
                    // field. Skipping EndSubItem leaves the enclosing message corrupt.
                    SubItemToken __token__temp_obj_0 = ProtoWriter.StartSubItem(val_eventMessage, writer);
                    Write(val_eventMessage, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_0, writer);
            }
            
            // Tasks are not packed: each element gets its own field 2 header and sub-item, which
            // is why Read collects a run of consecutive field 2 headers.
            Belsavel.Game.BingoEvents.BingoEventTaskMessage[] val_tasks = obj.tasks;
            if(val_tasks != null) {
                    foreach(Belsavel.Game.BingoEvents.BingoEventTaskMessage task in val_tasks) {
                        // Null array slots are dropped, so an array of three with one null comes
                        // back from Read as an array of two with the gaps closed.
                        if(task == null)
                            continue;
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken __token__temp_obj_1 = ProtoWriter.StartSubItem(task, writer);
                        Write(task, writer);
                        ProtoWriter.EndSubItem(__token__temp_obj_1, writer);
                    }
            }
            
            // Integers are written unconditionally, even when zero, so a round trip always
            // overwrites the reader's value. Negative values are encoded as full-width varints.
            int val_maxChestPayoutPerGame = obj.maxChestPayoutPerGame;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_maxChestPayoutPerGame, writer);
            // Strings are written only when non-null; an empty string is still written, as a
            // zero-length field.
            String val_iconImage = obj.iconImage;
            if(val_iconImage != null) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteString(val_iconImage, writer);
            }
            
            String val_bodyTextComplete = obj.bodyTextComplete;
            if(val_bodyTextComplete != null) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(val_bodyTextComplete, writer);
            }
            
            String val_bodyTextIncomplete = obj.bodyTextIncomplete;
            if(val_bodyTextIncomplete != null) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoWriter.WriteString(val_bodyTextIncomplete, writer);
            }
            
            String val_tableauImage = obj.tableauImage;
            // Returning here is equivalent to skipping field 7, since it is the last field this
            // method writes.
            if(val_tableauImage == null) {
                    return;
            }
            
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(val_tableauImage, writer);
        }
        /// <summary>
        /// Reads an event message from the current position until the reader reports no further
        /// field header. If obj is non-null, incoming fields are merged into it; otherwise a new
        /// instance is created. Scalars and strings replace the old values, nested messages merge,
        /// and repeated tasks append.
        /// </summary>
        private static Belsavel.Game.BingoEvents.BingoEventMessage Read(Belsavel.Game.BingoEvents.BingoEventMessage obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the enclosing sub-item or stream, and
            // that ends the loop. It also advances the reader past the header, so each case must
            // consume exactly that field's payload.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                // The instance is created only once a field arrives, and the same check after the
                // loop covers a message with no fields.
                if(obj == null) {
                        Belsavel.Game.BingoEvents.BingoEventMessage created = new Belsavel.Game.BingoEvents.BingoEventMessage();
                        // Registers the new instance with the reader before its fields are filled
                        // in, which the reader can use to track objects as they are created.
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                }
                
                switch(fieldNumber) {
                    case 1: {
                        // The existing nested message is passed down so its Read merges into it
                        // instead of replacing it wholesale.
                        Belsavel.LimitedTimeEvents.LimitedTimeEventMessage existing = obj.eventMessage;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.LimitedTimeEvents.LimitedTimeEventMessage eventMessage = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        // Guards against a null result so an existing value is never cleared by
                        // this field.
                        if(eventMessage != null)
                            obj.eventMessage = eventMessage;
                        break;
                    }
                    case 2: {
                        Belsavel.Game.BingoEvents.BingoEventTaskMessage[] oldTasks = obj.tasks;
                        List<Belsavel.Game.BingoEvents.BingoEventTaskMessage> list = new List<Belsavel.Game.BingoEvents.BingoEventTaskMessage>();
                        // Remembers the current field number so the loop below keeps reading only
                        // while the next header repeats field 2.
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes each task a fresh instance; unlike field 1,
                            // elements are never merged into earlier ones.
                            Belsavel.Game.BingoEvents.BingoEventTaskMessage item = Read((Belsavel.Game.BingoEvents.BingoEventTaskMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        // A new array is built and sized for the old elements plus this run. For
                        // example, with 2 existing tasks and a run of 3, the array has 5 slots:
                        // the old ones go to 0 and 1, the new ones to 2 through 4.
                        int oldLength = oldTasks == null ? 0 : oldTasks.Length;
                        Belsavel.Game.BingoEvents.BingoEventTaskMessage[] tasks = new Belsavel.Game.BingoEvents.BingoEventTaskMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldTasks.CopyTo(tasks, 0);
                        list.CopyTo(tasks, oldLength);
                        obj.tasks = tasks;
                        break;
                    }
                    case 3:
                        // A repeated scalar field simply overwrites, so the last occurrence in the
                        // stream wins.
                        obj.maxChestPayoutPerGame = source.ReadInt32();
                        break;
                    case 4: {
                        String value = source.ReadString();
                        // A null string leaves the previous value in place.
                        if(value != null)
                            obj.iconImage = value;
                        break;
                    }
                    case 5: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bodyTextComplete = value;
                        break;
                    }
                    case 6: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bodyTextIncomplete = value;
                        break;
                    }
                    case 7: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.tableauImage = value;
                        break;
                    }
                    default:
                        // Unknown field numbers are consumed and discarded, so data carrying
                        // fields this model does not list can still be read.
                        source.SkipField();
                        break;
                }
            }
            
            // With no fields at all the loop body never ran, so an empty message still returns a
            // default instance rather than null.
            if(obj == null) {
                    Belsavel.Game.BingoEvents.BingoEventMessage created = new Belsavel.Game.BingoEvents.BingoEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
            }
            
            return obj;
        }
        /// <summary>
        /// Writes a payout-reward message: the event id (1) and task id (2) as varints, then each
        /// payout string as its own field 3 entry.
        /// </summary>
        private static void Write(Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage), obj.GetType());
            // Both ids are always written, even when zero.
            int val_eventId = obj.eventId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_eventId, writer);
            int val_taskId = obj.taskId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_taskId, writer);
            String[] val_payoutsEarned = obj.payoutsEarned;
            if(val_payoutsEarned != null) {
                    foreach(String payout in val_payoutsEarned) {
                        // Null entries are skipped, so Read returns a shorter array with no null
                        // slots.
                        if(payout == null)
                            continue;
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        ProtoWriter.WriteString(payout, writer);
                    }
            }
        }
        /// <summary>
        /// Reads a payout-reward message, overwriting the ids and appending payout strings after
        /// any already on obj.
        /// </summary>
        private static Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage Read(Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                        Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage created = new Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                }
                
                switch(fieldNumber) {
                    case 1:
                        obj.eventId = source.ReadInt32();
                        break;
                    case 2:
                        obj.taskId = source.ReadInt32();
                        break;
                    case 3: {
                        String[] oldPayouts = obj.payoutsEarned;
                        List<System.String> list = new List<System.String>();
                        // Captures field 3 so consecutive payout headers are read as one run.
                        int field = source.FieldNumber;
                        do {
                            // Each header in the run carries exactly one length-delimited string.
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        // The same append pattern as the task array: 1 existing payout plus a run
                        // of 2 yields a 3-slot array with the old one first.
                        int oldLength = oldPayouts == null ? 0 : oldPayouts.Length;
                        String[] payouts = new String[oldLength + list.Count];
                        if(oldLength != 0)
                            oldPayouts.CopyTo(payouts, 0);
                        list.CopyTo(payouts, oldLength);
                        obj.payoutsEarned = payouts;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            
            // Covers the case where no field headers were present.
            if(obj == null) {
                    Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage created = new Belsavel.Game.BingoEvents.BingoEventPayoutRewardsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
            }
            
            return obj;
        }
        /// <summary>
        /// Writes a task message: a nested task (1), three strings (2 to 4), two drop rates (5, 6),
        /// two reward sub-messages (7, 8), repeated payout lists (9, 10), and two optional strings
        /// on the high field numbers 100 and 200.
        /// </summary>
        private static void Write(Belsavel.Game.BingoEvents.BingoEventTaskMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Game.BingoEvents.BingoEventTaskMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.BingoEvents.BingoEventTaskMessage), obj.GetType());
            // The nested task message is written by its own Write overload inside a
            // length-delimited sub-item.
            Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage val_taskMessage = obj.taskMessage;
            if(val_taskMessage != null) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken __token__temp_obj_0 = ProtoWriter.StartSubItem(val_taskMessage, writer);
                    Write(val_taskMessage, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_0, writer);
            }
            
            String val_headerText = obj.headerText;
            if(val_headerText != null) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(val_headerText, writer);
            }
            
            String val_bodyTextComplete = obj.bodyTextComplete;
            if(val_bodyTextComplete != null) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(val_bodyTextComplete, writer);
            }
            
            String val_bodyTextIncomplete = obj.bodyTextIncomplete;
            if(val_bodyTextIncomplete != null) {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteString(val_bodyTextIncomplete, writer);
            }
            
            // Both drop rates are written unconditionally, so a zero rate is sent explicitly
            // rather than omitted.
            int val_payerDropRate = obj.payerDropRate;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_payerDropRate, writer);
            int val_nonPayerDropRate = obj.nonPayerDropRate;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_nonPayerDropRate, writer);
            // Payer and non-payer rewards are separate fields of the same message type, each under
            // its own header so Read can route them to the right property.
            Belsavel.Game.Rewards.AppRewardMessage val_payerRewards = obj.payerRewards;
            if(val_payerRewards != null) {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken __token__temp_obj_1 = ProtoWriter.StartSubItem(val_payerRewards, writer);
                    Write(val_payerRewards, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_1, writer);
            }
            
            Belsavel.Game.Rewards.AppRewardMessage val_nonPayerRewards = obj.nonPayerRewards;
            if(val_nonPayerRewards != null) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken __token__temp_obj_2 = ProtoWriter.StartSubItem(val_nonPayerRewards, writer);
                    Write(val_nonPayerRewards, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_2, writer);
            }
            
            // The payouts-needed array skips null elements, matching the other array fields.
            String[] val_payoutsNeeded = obj.payoutsNeeded;
            if(val_payoutsNeeded != null) {
                    foreach(String payout in val_payoutsNeeded) {
                        if(payout == null)
                            continue;
                        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                        ProtoWriter.WriteString(payout, writer);
                    }
            }
            
            // Payouts owned is a List rather than an array, and each element is written under its
            // own field 10 header.
            List<System.String> val_payoutsOwned = obj.payoutsOwned;
            if(val_payoutsOwned != null) {
                    foreach(String payout in val_payoutsOwned) {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                        ProtoWriter.WriteString(payout, writer);
                    }
            }
            
            // Fields 100 and 200 sit apart from the 1 to 10 range; Read handles them explicitly,
            // and readers that do not know them skip them.
            String val_puzzleImage = obj.puzzleImage;
            if(val_puzzleImage != null) {
                    ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                    ProtoWriter.WriteString(val_puzzleImage, writer);
            }
            
            String val_wordsOfWeekSentence = obj.wordsOfWeekSentence;
            if(val_wordsOfWeekSentence == null) {
                    return;
            }
            
            ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
            ProtoWriter.WriteString(val_wordsOfWeekSentence, writer);
        }
        /// <summary>
        /// Reads a task message. Nested task and reward messages merge into existing instances,
        /// payoutsNeeded appends by reallocating its array, and payoutsOwned appends in place to
        /// the existing list.
        /// </summary>
        private static Belsavel.Game.BingoEvents.BingoEventTaskMessage Read(Belsavel.Game.BingoEvents.BingoEventTaskMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                        Belsavel.Game.BingoEvents.BingoEventTaskMessage created = new Belsavel.Game.BingoEvents.BingoEventTaskMessage();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                }
                
                switch(fieldNumber) {
                    case 1: {
                        // Merges into the current nested task message if there is one.
                        Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage existing = obj.taskMessage;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage taskMessage = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if(taskMessage != null)
                            obj.taskMessage = taskMessage;
                        break;
                    }
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.headerText = value;
                        break;
                    }
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bodyTextComplete = value;
                        break;
                    }
                    case 4: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bodyTextIncomplete = value;
                        break;
                    }
                    case 5:
                        obj.payerDropRate = source.ReadInt32();
                        break;
                    case 6:
                        obj.nonPayerDropRate = source.ReadInt32();
                        break;
                    case 7: {
                        // Each reward field merges into its own existing instance, so payer and
                        // non-payer rewards never share an object.
                        Belsavel.Game.Rewards.AppRewardMessage existing = obj.payerRewards;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Game.Rewards.AppRewardMessage rewards = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if(rewards != null)
                            obj.payerRewards = rewards;
                        break;
                    }
                    case 8: {
                        Belsavel.Game.Rewards.AppRewardMessage existing = obj.nonPayerRewards;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Game.Rewards.AppRewardMessage rewards = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if(rewards != null)
                            obj.nonPayerRewards = rewards;
                        break;
                    }
                    case 9: {
                        String[] oldPayouts = obj.payoutsNeeded;
                        List<System.String> list = new List<System.String>();
                        // Captures field 9 so only consecutive payouts-needed headers join this
                        // run.
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        // With no prior array the old length is 0, and the run alone fills the new
                        // array.
                        int oldLength = oldPayouts == null ? 0 : oldPayouts.Length;
                        String[] payouts = new String[oldLength + list.Count];
                        if(oldLength != 0)
                            oldPayouts.CopyTo(payouts, 0);
                        list.CopyTo(payouts, oldLength);
                        obj.payoutsNeeded = payouts;
                        break;
                    }
                    case 10: {
                        // Unlike the arrays, the existing list is reused and appended to in place.
                        // For example, 2 owned payouts plus a run of 1 leaves the same list object
                        // holding 3 entries.
                        List<System.String> existing = obj.payoutsOwned;
                        List<System.String> list = existing;
                        // A new list is created only when the property is null.
                        if(list == null)
                            list = new List<System.String>();
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        // The property is assigned only when a new list was created, so code
                        // holding a reference to the original list sees the appended entries.
                        if(!ReferenceEquals(existing, list))
                            obj.payoutsOwned = list;
                        break;
                    }
                    // High-numbered string fields follow the same rule: a null read leaves the old
                    // value.
                    case 100: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.puzzleImage = value;
                        break;
                    }
                    case 200: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.wordsOfWeekSentence = value;
                        break;
                    }
                    // Unrecognized fields, including any between 10 and 100 or above 200, are
                    // skipped.
                    default:
                        source.SkipField();
                        break;
                }
            }
            
            // Covers an empty task message.
            if(obj == null) {
                    Belsavel.Game.BingoEvents.BingoEventTaskMessage created = new Belsavel.Game.BingoEvents.BingoEventTaskMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
            }
            
            return obj;
        }
        /// <summary>
        /// Writes a user achievements message: eight int counters as varints (fields 1 to 4 and 11
        /// to 14) and five nested messages (fields 5 to 10), each nested one omitted when null.
        /// </summary>
        private static void Write(Belsavel.Game.Bingo.BingoUserAchievementsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Game.Bingo.BingoUserAchievementsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Bingo.BingoUserAchievementsMessage), obj.GetType());
            // The four counters in fields 1 to 4 are always written, zero included.
            int val_cardsBingoed = obj.cardsBingoed;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cardsBingoed, writer);
            int val_userDaubs = obj.userDaubs;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_userDaubs, writer);
            int val_cardsPlayed = obj.cardsPlayed;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cardsPlayed, writer);
            int val_boostsUsed = obj.boostsUsed;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_boostsUsed, writer);
            // The power-up usage list is a nested message written through its own Write overload.
            Belsavel.Game.Bingo.PowerUpUseListMessage val_powerUpsUsed = obj.powerUpsUsed;
            if(val_powerUpsUsed != null) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken __token__temp_obj_0 = ProtoWriter.StartSubItem(val_powerUpsUsed, writer);
                    Write(val_powerUpsUsed, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_0, writer);
            }
            
            // Fields 6 to 9 and 10 all use the same dictionary message type, each under a distinct
            // field number, and each goes through the same Write overload.
            IntToIntDictionaryMessage val_bonusDaubs = obj.bonusDaubs;
            if(val_bonusDaubs != null) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken __token__temp_obj_1 = ProtoWriter.StartSubItem(val_bonusDaubs, writer);
                    Write(val_bonusDaubs, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_1, writer);
            }
            
            IntToIntDictionaryMessage val_bingosAtNumberOfBallsCalledMap = obj.bingosAtNumberOfBallsCalledMap;
            if(val_bingosAtNumberOfBallsCalledMap != null) {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken __token__temp_obj_2 = ProtoWriter.StartSubItem(val_bingosAtNumberOfBallsCalledMap, writer);
                    Write(val_bingosAtNumberOfBallsCalledMap, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_2, writer);
            }
            
            IntToIntDictionaryMessage val_winPatternGainedList = obj.winPatternGainedList;
            if(val_winPatternGainedList != null) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken __token__temp_obj_3 = ProtoWriter.StartSubItem(val_winPatternGainedList, writer);
                    Write(val_winPatternGainedList, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_3, writer);
            }
            
            IntToIntDictionaryMessage val_winRanks = obj.winRanks;
            if(val_winRanks != null) {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    SubItemToken __token__temp_obj_4 = ProtoWriter.StartSubItem(val_winRanks, writer);
                    Write(val_winRanks, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_4, writer);
            }
            
            IntToIntDictionaryMessage val_bingoBallCalledCounts = obj.bingoBallCalledCounts;
            if(val_bingoBallCalledCounts != null) {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    SubItemToken __token__temp_obj_5 = ProtoWriter.StartSubItem(val_bingoBallCalledCounts, writer);
                    Write(val_bingoBallCalledCounts, writer);
                    ProtoWriter.EndSubItem(__token__temp_obj_5, writer);
            }
            
            // The remaining counters, fields 11 to 14, are written last and unconditionally, so
            // the message always ends with them.
            int val_openedChestsCount = obj.openedChestsCount;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_openedChestsCount, writer);
            int val_maxCashPerGame = obj.maxCashPerGame;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_maxCashPerGame, writer);
            int val_tournamentsPlayedCount = obj.tournamentsPlayedCount;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_tournamentsPlayedCount, writer);
            int val_highestTournamentRank = obj.highestTournamentRank;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_highestTournamentRank, writer);
        }
    }
}
