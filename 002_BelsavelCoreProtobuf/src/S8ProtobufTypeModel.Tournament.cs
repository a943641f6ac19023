/*
 * Encodes and decodes four tournament-related message types in the protobuf wire format by hand,
 * with one Write and one Read overload per type. Each Write checks that the object is exactly the
 * expected type, then emits its fields in ascending field-number order. Scalars are written
 * unconditionally; null lists and null nested messages are left out. Nested messages are wrapped
 * in a length-delimited record, bracketed by StartSubItem and EndSubItem around a recursive Write.
 * Each Read loops over field headers, switches on the field number, and merges into the instance
 * it is given or creates one lazily.
 */
using Belsavel.Core.API;
using Belsavel.Game.API;
using Belsavel.Game.Tournament;
using System;
using System.Collections.Generic;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {

        
        #region TournamentLeaderboardMessage

        /// <summary>
        /// The value must be non-null, because GetType is called on it at once. Fields 1 to 6 go
        /// out in order: the two leaderboards as repeated records, the two player entries and
        /// rankSchedule as optional nested messages, and tournamentId as a bare varint.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.TournamentLeaderboardMessage value, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact class is accepted. For any derived instance ThrowUnexpectedSubtype
            // throws, so a subtype is never encoded as though it were the base type.
            if ((object)(value.GetType()) != typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentLeaderboardMessage), value.GetType());
            // The field is read once into a local, so the null check and the enumeration both act
            // on the same list reference.
            List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpGlobalLeaderboard = value.globalLeaderboard;
            if (tmpGlobalLeaderboard != null)
            {
                List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage>.Enumerator en = tmpGlobalLeaderboard.GetEnumerator();
                while (en.MoveNext())
                {
                    // Every element gets its own field-1 header rather than one packed block, so
                    // three entries produce three records with the same number. An empty list
                    // writes nothing. After a round trip the field holds whatever the constructor
                    // leaves there, exactly as for a null list.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed region, and EndSubItem with the same
                    // token closes it once the nested Write has produced its bytes. The three
                    // calls must stay paired in this order, or the length prefix will not match
                    // the bytes that follow it.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    // Overload resolution on the element's static type selects the
                    // UserTournamentLeaderboardMessage writer here, not this method.
                    Write(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpFriendLeaderboard = value.friendLeaderboard;
            if (tmpFriendLeaderboard != null)
            {
                List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage>.Enumerator en = tmpFriendLeaderboard.GetEnumerator();
                while (en.MoveNext())
                {
                    // The friend leaderboard uses the same element type and layout as the global
                    // one. Only the field number 2 tells the two lists apart, so this number and
                    // the case label in Read must change together.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    Write(en.Current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // playerGlobalInfo and playerFriendInfo share a type. Field numbers 3 and 4 are the
            // only thing that keeps them from being swapped on decode.
            global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerGlobalInfo = value.playerGlobalInfo;
            if (tmpPlayerGlobalInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpPlayerGlobalInfo, writer);
                Write(tmpPlayerGlobalInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerFriendInfo = value.playerFriendInfo;
            if (tmpPlayerFriendInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpPlayerFriendInfo, writer);
                Write(tmpPlayerFriendInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int tmpTournamentId = value.tournamentId;
            {
                // The header is written even when tournamentId is zero, so a zero costs two bytes.
                // A negative int32 is sign-extended and takes a ten-byte varint under the standard
                // protobuf encoding.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpTournamentId, writer);
            }
            IntToIntDictionaryMessage tmpRankSchedule = value.rankSchedule;
            if (tmpRankSchedule != null)
            {
                // rankSchedule is an IntToIntDictionaryMessage. It is written through that type's
                // own overload and left out entirely when null.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpRankSchedule, writer);
                Write(tmpRankSchedule, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Rebuilds a TournamentLeaderboardMessage. If value is not null, the data is merged into value
        /// rather than into a new object.
        /// </summary>
        private static global::Belsavel.Game.Tournament.TournamentLeaderboardMessage Read(global::Belsavel.Game.Tournament.TournamentLeaderboardMessage value, global::ProtoBuf.ProtoReader reader)
        {
            int tmpInt;
            // ReadFieldHeader returns the next field number, or 0 at the end of input. Inside a
            // nested call it also returns 0 at the end of the sub-item, because StartSubItem
            // limits the reader to that record's length. A zero result is what ends the loop.
            while ((tmpInt = reader.ReadFieldHeader()) > 0)
                switch (tmpInt)
                {
                    case 1:
                        // The instance is created when the first field of any number arrives. It
                        // is registered with the reader through NoteObject as soon as it exists,
                        // before any of its nested content is read.
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpGlobalLeaderboard = value.globalLeaderboard;
                        // The original reference is kept so that the reference comparison further
                        // down can tell an existing list from a freshly made one. If value already
                        // holds a list, incoming entries are appended to it. For example, two
                        // existing entries plus three on the wire leave five.
                        List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpValueGlobalLeaderboard = tmpGlobalLeaderboard;
                        if (tmpGlobalLeaderboard == null) tmpGlobalLeaderboard = new List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage>();
                        // The current field number is captured so the do-while loop can keep
                        // consuming consecutive records that carry the same number without
                        // returning to the outer switch.
                        int tmpFieldNumberGlobalLeaderboard = reader.FieldNumber;
                        do
                        {
                            List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpTValueGlobalLeaderboard = tmpGlobalLeaderboard;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing default makes the nested Read build a fresh element for each
                            // record instead of merging into an existing one.
                            tmpTValueGlobalLeaderboard.Add(Read(default(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage), reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(tmpFieldNumberGlobalLeaderboard));

                        // Reference comparison: the value is non-null only if a new list was made.
                        // Example: with value.globalLeaderboard null, three entries fill a new list,
                        // and that list is then assigned.
                        tmpValueGlobalLeaderboard = ((object)tmpValueGlobalLeaderboard != (object)tmpGlobalLeaderboard) ? tmpGlobalLeaderboard : null;
                        // When value already had a list, nothing is assigned. The entries were
                        // added in place, so any holder of that list reference sees them.
                        if (tmpValueGlobalLeaderboard != null) value.globalLeaderboard = tmpValueGlobalLeaderboard;
                        continue;
                    case 2:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpFriendLeaderboard = value.friendLeaderboard;
                        List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpValueFriendLeaderboard = tmpFriendLeaderboard;
                        if (tmpFriendLeaderboard == null) tmpFriendLeaderboard = new List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage>();
                        int tmpFieldNumberFriendLeaderboard = reader.FieldNumber;
                        do
                        {
                            List<global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage> tmpTValueFriendLeaderboard = tmpFriendLeaderboard;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            tmpTValueFriendLeaderboard.Add(Read(default(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage), reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(tmpFieldNumberFriendLeaderboard));

                        // This is the same reference test as for the global list. A list created
                        // here is stored in friendLeaderboard, while an existing one has already
                        // been filled in place.
                        tmpValueFriendLeaderboard = ((object)tmpValueFriendLeaderboard != (object)tmpFriendLeaderboard) ? tmpFriendLeaderboard : null;
                        if (tmpValueFriendLeaderboard != null) value.friendLeaderboard = tmpValueFriendLeaderboard;
                        continue;
                    case 3:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        // The current playerGlobalInfo is passed to the nested Read, so incoming
                        // fields are merged into that object rather than replacing it. If field 3
                        // arrives twice, the second record updates the object built from the
                        // first.
                        global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerGlobalInfo = value.playerGlobalInfo;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerGlobalInfoRead = Read(tmpPlayerGlobalInfo, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // The property is assigned only when the nested Read returns an
                            // object. A pre-existing instance is therefore kept and not
                            // overwritten with null.
                            if (tmpPlayerGlobalInfoRead != null) value.playerGlobalInfo = tmpPlayerGlobalInfoRead;
                        }
                        continue;
                    case 4:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerFriendInfo = value.playerFriendInfo;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage tmpPlayerFriendInfoRead = Read(tmpPlayerFriendInfo, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpPlayerFriendInfoRead != null) value.playerFriendInfo = tmpPlayerFriendInfoRead;
                        }
                        continue;
                    case 5:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        // Scalars are simply overwritten, so if field 5 appears more than once,
                        // the last value read wins.
                        int tmpValueTournamentId = reader.ReadInt32();
                        {
                            value.tournamentId = tmpValueTournamentId;
                        }
                        continue;
                    case 6:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        IntToIntDictionaryMessage tmpRankSchedule = value.rankSchedule;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Because the existing rankSchedule is handed in, a second field-6
                            // record merges into the same dictionary message instead of discarding
                            // the first.
                            IntToIntDictionaryMessage tmpRankScheduleRead = Read(tmpRankSchedule, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpRankScheduleRead != null) value.rankSchedule = tmpRankScheduleRead;
                        }
                        continue;
                    default:
                        // Unknown field numbers are skipped by their wire type rather than
                        // rejected, so input with extra fields still decodes. The instance is
                        // still created even when only unknown fields are present.
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
                        reader.SkipField();
                        continue;
                }
            // With no fields at all, such as a zero-length sub-item, a fresh default instance is
            // still created and registered. This method therefore never returns null.
            if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentLeaderboardMessage(), reader);
            return value;
        }
        #endregion

        #region TournamentRoomDataMessage

        /// <summary>
        /// The six scalar fields 1 to 6 are written without any condition, including zeros and
        /// false. The cost, reward and score-multiplier sub-messages in fields 7 to 9 are written
        /// only when non-null.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.TournamentRoomDataMessage value, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type guard is identical to the one in the leaderboard writer. Any derived
            // instance throws before a single byte is written.
            if ((object)(value.GetType()) != typeof(global::Belsavel.Game.Tournament.TournamentRoomDataMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentRoomDataMessage), value.GetType());
            int tmpTournamentId = value.tournamentId;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpTournamentId, writer);
            }
            int tmpTournamentGroupId = value.tournamentGroupId;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpTournamentGroupId, writer);
            }
            int tmpRoomId = value.roomId;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpRoomId, writer);
            }
            long tmpStartTime = value.startTime;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                // startTime is written as a plain int64 varint with no conversion. Whatever unit
                // the caller stores comes back unchanged, and endTime is handled the same way in
                // field 5.
                global::ProtoBuf.ProtoWriter.WriteInt64(tmpStartTime, writer);
            }
            long tmpEndTime = value.endTime;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(tmpEndTime, writer);
            }
            bool tmpIsProcessed = value.isProcessed;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                // A bool is written as a varint under wire type Variant, so it costs two bytes
                // including the header.
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmpIsProcessed, writer);
            }
            global::Belsavel.Game.Tournament.TournamentCostScheduleMessage tmpTournamentCostSchedule = value.tournamentCostSchedule;
            if (tmpTournamentCostSchedule != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpTournamentCostSchedule, writer);
                Write(tmpTournamentCostSchedule, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage tmpRewardSchedule = value.rewardSchedule;
            if (tmpRewardSchedule != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpRewardSchedule, writer);
                Write(tmpRewardSchedule, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage tmpScoreMultipliers = value.scoreMultipliers;
            if (tmpScoreMultipliers != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpScoreMultipliers, writer);
                // This calls the TournamentScoreMultiplierDataMessage writer defined in this
                // document. That writer in turn nests an IntToIntDictionaryMessage, so this record
                // can contain two levels of length-prefixed sub-items.
                Write(tmpScoreMultipliers, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// This reader follows the same pattern as the leaderboard reader. Scalars are overwritten,
        /// nested schedules are merged into any instance already present, and a new object is
        /// created lazily and registered on the first field read.
        /// </summary>
        private static global::Belsavel.Game.Tournament.TournamentRoomDataMessage Read(global::Belsavel.Game.Tournament.TournamentRoomDataMessage value, global::ProtoBuf.ProtoReader reader)
        {
            int tmpInt;
            while ((tmpInt = reader.ReadFieldHeader()) > 0)
                switch (tmpInt)
                {
                    case 1:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        // Field numbers are scoped to each message. tournamentId is number 1 here
                        // but number 5 in the leaderboard message, so the two must not be aligned
                        // across types.
                        int tmpValueTournamentId = reader.ReadInt32();
                        {
                            value.tournamentId = tmpValueTournamentId;
                        }
                        continue;
                    case 2:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        int tmpValueTournamentGroupId = reader.ReadInt32();
                        {
                            value.tournamentGroupId = tmpValueTournamentGroupId;
                        }
                        continue;
                    case 3:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        int tmpValueRoomId = reader.ReadInt32();
                        {
                            value.roomId = tmpValueRoomId;
                        }
                        continue;
                    case 4:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        long tmpValueStartTime = reader.ReadInt64();
                        {
                            value.startTime = tmpValueStartTime;
                        }
                        continue;
                    case 5:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        long tmpValueEndTime = reader.ReadInt64();
                        {
                            value.endTime = tmpValueEndTime;
                        }
                        continue;
                    case 6:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        // ReadBoolean reads the varint written by WriteBoolean. As with the other
                        // scalars, a repeated field 6 leaves the last value read.
                        bool tmpValueIsProcessed = reader.ReadBoolean();
                        {
                            value.isProcessed = tmpValueIsProcessed;
                        }
                        continue;
                    case 7:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        global::Belsavel.Game.Tournament.TournamentCostScheduleMessage tmpTournamentCostSchedule = value.tournamentCostSchedule;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The existing cost schedule, possibly null, is handed to the nested
                            // Read, which merges into it or builds a new one. The new object is
                            // stored only when that Read returns something.
                            global::Belsavel.Game.Tournament.TournamentCostScheduleMessage tmpTournamentCostScheduleRead = Read(tmpTournamentCostSchedule, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpTournamentCostScheduleRead != null) value.tournamentCostSchedule = tmpTournamentCostScheduleRead;
                        }
                        continue;
                    case 8:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage tmpRewardSchedule = value.rewardSchedule;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage tmpRewardScheduleRead = Read(tmpRewardSchedule, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpRewardScheduleRead != null) value.rewardSchedule = tmpRewardScheduleRead;
                        }
                        continue;
                    case 9:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage tmpScoreMultipliers = value.scoreMultipliers;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The decode path for this field goes room data, then score
                            // multipliers, then rank multiplier schedule. Each level opens and
                            // closes its own sub-item token around the recursive call.
                            Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage tmpScoreMultipliersRead = Read(tmpScoreMultipliers, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpScoreMultipliersRead != null) value.scoreMultipliers = tmpScoreMultipliersRead;
                        }
                        continue;
                    default:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
                        reader.SkipField();
                        continue;
                }
            // A room record with no fields comes back as a default instance rather than null,
            // matching the writer's output for an object whose nested fields are all null. Every
            // scalar is still written, however, so a writer-produced record is never empty.
            if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentRoomDataMessage(), reader);
            return value;
        }

        #endregion

        #region TournamentScoreMultiplierDataMessage

        /// <summary>
        /// The four int fields are written even when zero. For example, cash of zero emits the
        /// header byte (1 &lt;&lt; 3) | 0 = 8, then a single 0 byte, for two bytes. The dictionary
        /// in field 5 is written only when non-null.
        /// </summary>
        private static void Write(global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((object)(value.GetType()) != typeof(global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage), value.GetType());
            int tmpCash = value.cash;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpCash, writer);
            }
            int tmpExperience = value.experience;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpExperience, writer);
            }
            int tmpFavor = value.favor;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpFavor, writer);
            }
            int tmpBingo = value.bingo;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmpBingo, writer);
            }
            IntToIntDictionaryMessage tmpRankMultiplierSchedule = value.rankMultiplierSchedule;
            if (tmpRankMultiplierSchedule != null)
            {
                // Field 5 uses the length-delimited wire type, so its header byte is (5 << 3) | 2
                // = 42, followed by the length prefix that StartSubItem reserves.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpRankMultiplierSchedule, writer);
                Write(tmpRankMultiplierSchedule, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Rebuilds a TournamentScoreMultiplierDataMessage, merging into value when it is not null.
        /// </summary>
        private static Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage Read(Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage value, global::ProtoBuf.ProtoReader reader)
        {
            int tmpInt;
            while ((tmpInt = reader.ReadFieldHeader()) > 0)
                switch (tmpInt)
                {
                    case 1:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        // Field 1 overwrites cash directly. Fields 2 to 4 below do the same for
                        // experience, favor and bingo, so a decoded record replaces these four
                        // values outright rather than combining them with existing ones.
                        int tmpValueCash = reader.ReadInt32();
                        {
                            value.cash = tmpValueCash;
                        }
                        continue;
                    case 2:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        int tmpValueExperience = reader.ReadInt32();
                        {
                            value.experience = tmpValueExperience;
                        }
                        continue;
                    case 3:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        int tmpValueFavor = reader.ReadInt32();
                        {
                            value.favor = tmpValueFavor;
                        }
                        continue;
                    case 4:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        int tmpValueBingo = reader.ReadInt32();
                        {
                            value.bingo = tmpValueBingo;
                        }
                        continue;
                    case 5:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        IntToIntDictionaryMessage tmpRankMultiplierSchedule = value.rankMultiplierSchedule;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The existing rankMultiplierSchedule is passed in, so entries from
                            // the stream are merged into that dictionary message instead of
                            // starting from an empty one.
                            IntToIntDictionaryMessage tmpRankMultiplierScheduleRead = Read(tmpRankMultiplierSchedule, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpRankMultiplierScheduleRead != null) value.rankMultiplierSchedule = tmpRankMultiplierScheduleRead;
                        }
                        continue;
                    default:
                        // Unrecognised numbers are skipped, but the instance is still created and
                        // registered first, so the caller receives an object even when every field
                        // is unknown.
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
                        reader.SkipField();
                        continue;
                }
            if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.Tournament.TournamentScoreMultiplierDataMessage(), reader);
            return value;
        }
        #endregion

        #region UpdateFlashTournamentsMessage

        /// <summary>
        /// This message carries one optional nested RequestMessage under field 1. If that is null,
        /// nothing is written, and the encoded body is empty.
        /// </summary>
        private static void Write(global::Belsavel.Game.API.UpdateFlashTournamentsMessage value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((object)(value.GetType()) != typeof(global::Belsavel.Game.API.UpdateFlashTournamentsMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.API.UpdateFlashTournamentsMessage), value.GetType());
            global::Belsavel.Core.API.RequestMessage tmpRequestMessage = value.RequestMessage;
            if (tmpRequestMessage != null)
            {
                // The header for field 1 with the length-delimited wire type is the single byte (1
                // << 3) | 2 = 10, followed by the RequestMessage bytes inside a length-prefixed
                // sub-item.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpRequestMessage, writer);
                Write(tmpRequestMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        private static global::Belsavel.Game.API.UpdateFlashTournamentsMessage Read(global::Belsavel.Game.API.UpdateFlashTournamentsMessage value, global::ProtoBuf.ProtoReader reader)
        {
            int tmpInt;
            while ((tmpInt = reader.ReadFieldHeader()) > 0)
                switch (tmpInt)
                {
                    case 1:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.API.UpdateFlashTournamentsMessage(), reader);
                        global::Belsavel.Core.API.RequestMessage tmpRequestMessage = value.RequestMessage;
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The overload chosen here is the one for the RequestMessage type. It
                            // receives the existing RequestMessage, if any, so a repeated field 1
                            // merges into the same object.
                            global::Belsavel.Core.API.RequestMessage tmpRequestMessageRead = Read(tmpRequestMessage, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (tmpRequestMessageRead != null) value.RequestMessage = tmpRequestMessageRead;
                        }
                        continue;
                    default:
                        if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.API.UpdateFlashTournamentsMessage(), reader);
                        reader.SkipField();
                        continue;
                }
            // An empty body, which is what Write produces when RequestMessage is null, reads back
            // as a new instance whose RequestMessage is whatever the constructor leaves.
            if (value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Game.API.UpdateFlashTournamentsMessage(), reader);
            return value;
        }
        #endregion
    }
}
