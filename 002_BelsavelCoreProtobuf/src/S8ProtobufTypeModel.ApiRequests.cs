/*
 * Converts several game API requests and change-event messages to and from the protocol buffer
 * wire format, for one partial piece of a TypeModel. Each Write overload checks the exact runtime
 * type, then emits fields in ascending number order, nesting sub-messages as length-prefixed items
 * through the overload chosen by the static type of the member. Each Read overload consumes field
 * headers until the current item ends, creates its target lazily on the first field, merges nested
 * messages into any instance already present, and skips numbers it does not know. The methods
 * share no state; everything flows through the ProtoReader or ProtoWriter passed in.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;
using Belsavel.Game.API;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : TypeModel
    {
        /// <summary>
        /// Merges fields into obj, or into a fresh instance when obj is null, and returns the
        /// result, so callers must keep the return value rather than rely on the argument. Field
        /// numbers 1 to 7 and 100 are recognised; the gap means any field from 8 to 99 reaches the
        /// default branch and is skipped.
        /// </summary>
        private static Belsavel.Game.API.GenerateAndStartBingoGameMessage Read(Belsavel.Game.API.GenerateAndStartBingoGameMessage obj, ProtoReader reader)
        {
            // Holds only the field number of the last header; the wire type stays on the reader,
            // where SkipField and the typed read calls consult it.
            int field;
            // ReadFieldHeader yields 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop. Fields may arrive in any order, and a scalar field that appears
            // twice is simply overwritten by its later value.
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            // The object is created inside each case instead of before the loop so
                            // a caller-supplied instance is reused untouched; NoteObject registers
                            // a newly made instance with the reader for protobuf-net's object
                            // tracking.
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of the embedded
                            // message; EndSubItem must follow to close that limit and restore the
                            // outer one.
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            // The current RequestMessage is handed to the nested Read so a second
                            // occurrence of field 1 merges into it, as protobuf does for embedded
                            // messages, instead of replacing it.
                            Belsavel.Core.API.RequestMessage tmp0 = obj.RequestMessage;
                            Belsavel.Core.API.RequestMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            // The assignment is guarded so a null result leaves the value already
                            // on the object in place.
                            if(newVal0 != null) { obj.RequestMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            // Decodes a varint as a signed 32-bit value; a negative number arrives
                            // sign-extended over ten bytes.
                            obj.roomId = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.cardCount = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.autoDaubCardCount = reader.ReadInt32();
                            break;
                        }
                    case 5:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.energyBetPerCard = reader.ReadInt32();
                            break;
                        }
                    case 6:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            // Fields 6 and 7 share the GameCurrencyAmountGroupMessage type and the
                            // same Read overload, but each merges into its own existing member.
                            Belsavel.Currency.GameCurrencyAmountGroupMessage tmp0 = obj.cost;
                            Belsavel.Currency.GameCurrencyAmountGroupMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.cost = newVal0; }
                            break;
                        }
                    case 7:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage tmp0 = obj.clientCurrency;
                            Belsavel.Currency.GameCurrencyAmountGroupMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.clientCurrency = newVal0; }
                            break;
                        }
                    case 100:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            // Field 100 has tag 100 << 3 | 0 = 800, which takes two varint bytes,
                            // 0xA0 0x06, unlike the one-byte tags of fields 1 to 7.
                            obj.allowFreeRetry = reader.ReadBoolean();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            // SkipField uses the wire type of the header just read to discard the
                            // payload, whether varint, fixed-width or length-delimited; the object
                            // is still created first so a message holding only unknown fields
                            // yields an instance.
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Zero bytes of input never enter the loop, so this line is what guarantees a
            // non-null, default-valued result.
            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoGameMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes fields 1 to 5 in order. The two nested messages are omitted when null, while the
        /// three Int32 fields are written unconditionally, so a zero id still costs two bytes, its
        /// header and the varint 0x00.
        /// </summary>
        private static void Write(Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage obj, ProtoWriter writer)
        {
            // Only the exact declared type is accepted; a derived instance throws, since this
            // writer knows only the members of the declared type.
            if(obj.GetType() != typeof(Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage), obj.GetType());
            {
                Belsavel.Core.API.RequestMessage tmp = obj.RequestMessage;
                if(tmp != null)
                {
                    // Field 1 with wire type String, meaning length-delimited, gives the header
                    // byte 1 << 3 | 2 = 0x0A.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it once the
                    // nested Write has finished, so the pair must bracket exactly one nested
                    // message.
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                // generateGameRequest goes through the GenerateAndStartBingoGameMessage overload,
                // and on input the Read at the top of the file parses it back when field 2 is met.
                Belsavel.Game.API.GenerateAndStartBingoGameMessage tmp = obj.generateGameRequest;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                Int32 tmp = obj.tournamentId;
                // The header for field 3 as a varint is 3 << 3 | 0 = 0x18; WriteInt32 then emits
                // the value as a varint, so 5 becomes 0x05 and a negative id sign-extends to ten
                // bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                Int32 tmp = obj.matchId;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
            {
                Int32 tmp = obj.roundId;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Mirrors the Write above: fields 1 and 2 are nested messages merged into existing
        /// members, 3 to 5 are Int32 varints, and any other number is skipped.
        /// </summary>
        private static Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage Read(Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage obj, ProtoReader reader)
        {
            int field;
            // The loop ends at 0, either at the end of input or at the limit set by an enclosing
            // StartSubItem when this message is itself nested.
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.API.RequestMessage tmp0 = obj.RequestMessage;
                            Belsavel.Core.API.RequestMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.RequestMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Game.API.GenerateAndStartBingoGameMessage tmp0 = obj.generateGameRequest;
                            // Recurses into the GenerateAndStartBingoGameMessage reader, which
                            // reads its own nested RequestMessage at field 1, so one tournament
                            // request can carry a request header at two depths.
                            Belsavel.Game.API.GenerateAndStartBingoGameMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.generateGameRequest = newVal0; }
                            break;
                        }
                    case 3:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            // tournamentId, matchId and roundId are plain varints; when absent
                            // they keep whatever the instance already held.
                            obj.tournamentId = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.matchId = reader.ReadInt32();
                            break;
                        }
                    case 5:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.roundId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Guarantees a non-null result for empty input, matching the other readers.
            if(obj == null) { obj = new Belsavel.Game.API.GenerateAndStartBingoTournamentGameMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Two fields: the optional nested request at 1 and bracketId at 2, which is written even
        /// when zero.
        /// </summary>
        private static void Write(Belsavel.Game.API.GetFlashTournamentLeaderboardMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.API.GetFlashTournamentLeaderboardMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.API.GetFlashTournamentLeaderboardMessage), obj.GetType());
            {
                Belsavel.Core.API.RequestMessage tmp = obj.RequestMessage;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                // Header byte for field 2 as a varint is 2 << 3 | 0 = 0x10; a bracketId of 300
                // follows as the varint bytes 0xAC 0x02.
                Int32 tmp = obj.bracketId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Same pattern as the other readers: field 1 merges a nested RequestMessage, field 2 sets
        /// bracketId, others are skipped, and an empty item still returns an instance.
        /// </summary>
        private static Belsavel.Game.API.GetFlashTournamentLeaderboardMessage Read(Belsavel.Game.API.GetFlashTournamentLeaderboardMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetFlashTournamentLeaderboardMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.API.RequestMessage tmp0 = obj.RequestMessage;
                            Belsavel.Core.API.RequestMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.RequestMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetFlashTournamentLeaderboardMessage(); ProtoReader.NoteObject(obj, reader); }
                            // A repeated field 2 overwrites the earlier bracketId; only the last
                            // one read is kept.
                            obj.bracketId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetFlashTournamentLeaderboardMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            if(obj == null) { obj = new Belsavel.Game.API.GetFlashTournamentLeaderboardMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Same layout as the flash leaderboard writer except that field 2 holds tournamentId, so
        /// the bytes of the two messages cannot be told apart and the caller must already know
        /// which type to read.
        /// </summary>
        private static void Write(Belsavel.Game.API.GetTournamentLeaderboardsMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.API.GetTournamentLeaderboardsMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.API.GetTournamentLeaderboardsMessage), obj.GetType());
            {
                Belsavel.Core.API.RequestMessage tmp = obj.RequestMessage;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                Int32 tmp = obj.tournamentId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Reads field 1 as a nested RequestMessage and field 2 as tournamentId; an unknown field
        /// is skipped, so a sender with extra fields can still be read.
        /// </summary>
        private static Belsavel.Game.API.GetTournamentLeaderboardsMessage Read(Belsavel.Game.API.GetTournamentLeaderboardsMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetTournamentLeaderboardsMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.API.RequestMessage tmp0 = obj.RequestMessage;
                            Belsavel.Core.API.RequestMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.RequestMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetTournamentLeaderboardsMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.tournamentId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.API.GetTournamentLeaderboardsMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            if(obj == null) { obj = new Belsavel.Game.API.GetTournamentLeaderboardsMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes patternIds as an unpacked repeated field, one header plus one varint per element:
        /// [3, 12] becomes 08 03 08 0C. A null array and an empty array both write nothing, so a
        /// reader cannot tell them apart.
        /// </summary>
        private static void Write(Belsavel.Game.GroupedWinPatternsMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.GroupedWinPatternsMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.GroupedWinPatternsMessage), obj.GetType());
            {
                int[] tmp = obj.patternIds;
                // The null check guards the loop; a zero-length array simply iterates zero times.
                if(tmp != null)
                foreach(Int32 loopTmp in tmp)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(loopTmp, writer);
                }
            }
        }

        /// <summary>
        /// Accepts both encodings of field 1, separate headed elements and one packed
        /// length-delimited block, and in either case appends the decoded values to any array
        /// already on the object.
        /// </summary>
        private static Belsavel.Game.GroupedWinPatternsMessage Read(Belsavel.Game.GroupedWinPatternsMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.GroupedWinPatternsMessage(); ProtoReader.NoteObject(obj, reader); }
                            // The previous array is captured so the new values can be appended
                            // after it rather than replacing it.
                            int[] oldValues = obj.patternIds;
                            Int32[] values = null;
                            // Values are gathered in a list first because the count is not known
                            // until the run or the packed block ends.
                            List<Int32> readValues = new List<int>();
                            Int32 number;
                            // Any wire type other than String means unpacked varints: the do-while
                            // reads the element whose header was just consumed, then
                            // TryReadFieldHeader takes the next header only if it is again field
                            // 1, collecting a consecutive run in one pass.
                            if(reader.WireType != WireType.String) {
                                number = reader.FieldNumber;
                                do { readValues.Add(reader.ReadInt32()); } while(reader.TryReadFieldHeader(number));
                            }
                            else
                            {
                                // A String wire type means a packed block: the length prefix
                                // bounds the sub-item and HasSubValue stays true while bytes
                                // remain, so varints are read back to back with no headers.
                                SubItemToken token0 = ProtoReader.StartSubItem(reader);
                                while(ProtoReader.HasSubValue(WireType.Variant, reader)) { readValues.Add(reader.ReadInt32()); }
                                ProtoReader.EndSubItem(token0, reader);
                            }int[] previous = oldValues;
                            // Appends rather than replaces: with old values [4, 7] and a read of
                            // [9], oldLength is 2, the new array has length 3, old values go to
                            // index 0 and new ones to index 2, giving [4, 7, 9]. A later, separate
                            // run of field 1 re-enters this case and appends again.
                            int oldLength = previous == null ? 0 : previous.Length;
                            // number is reused here as the copy offset, not as a field number.
                            number = oldLength;
                            values = new Int32[oldLength + readValues.Count];
                            // Copying is skipped when the old length is 0, which also covers a
                            // null oldValues.
                            if(number != 0){oldValues.CopyTo(values, 0);}
                            readValues.CopyTo(values, number);int[] newValues = values;
                            // newValues is always a freshly allocated array at this point, so
                            // patternIds is reassigned even when an empty packed block added no
                            // elements.
                            if(newValues != null) { obj.patternIds = newValues; }
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.GroupedWinPatternsMessage(); ProtoReader.NoteObject(obj, reader); }
                            // Any field other than 1 is discarded by its wire type.
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Empty input returns a new instance whose patternIds the reader never set.
            if(obj == null) { obj = new Belsavel.Game.GroupedWinPatternsMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Change events nest a ChangeEventMessage at field 1 in place of a request; bracketId at
        /// field 2 is always written, even as zero.
        /// </summary>
        private static void Write(Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage), obj.GetType());
            {
                // Field 1 is written only when a change-event header is present; when it is null
                // the message consists of the bracketId field alone.
                Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                Int32 tmp = obj.bracketId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Field 1 merges into the existing ChangeEventMessage, field 2 sets bracketId, anything
        /// else is skipped, and empty input still yields an instance.
        /// </summary>
        private static Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage Read(Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.ChangeEvents.ChangeEventMessage tmp0 = obj.ChangeEventMessage;
                            Belsavel.Core.ChangeEvents.ChangeEventMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            // A null result from the nested Read leaves the existing header
                            // untouched.
                            if(newVal0 != null) { obj.ChangeEventMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            obj.bracketId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Same field layout as the grand-prize-seen writer above, a nested ChangeEventMessage plus
        /// bracketId, so the type cannot be recovered from the bytes alone.
        /// </summary>
        private static void Write(Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage), obj.GetType());
            {
                Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                Int32 tmp = obj.bracketId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Reads the same two fields as the grand-prize-seen reader; which type is produced depends
        /// only on the overload the caller reaches.
        /// </summary>
        private static Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage Read(Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.ChangeEvents.ChangeEventMessage tmp0 = obj.ChangeEventMessage;
                            Belsavel.Core.ChangeEvents.ChangeEventMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.ChangeEventMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            // bracketId arrives as a varint; if field 2 is absent the value
                            // already on the instance is kept.
                            obj.bracketId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkFlashTournamentWinPatternsSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Same shape as the flash change events, but field 2 carries tournamentId; it is written
        /// as a varint even when zero.
        /// </summary>
        private static void Write(Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage obj, ProtoWriter writer)
        {
            if(obj.GetType() != typeof(Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage))
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage), obj.GetType());
            {
                Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token0 = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token0, writer);
                }
            }
            {
                Int32 tmp = obj.tournamentId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }

        /// <summary>
        /// Mirrors the writer above: field 1 merges the nested change-event header, field 2 sets
        /// tournamentId, and unknown fields are skipped.
        /// </summary>
        private static Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage Read(Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage obj, ProtoReader reader)
        {
            int field;
            while((field=reader.ReadFieldHeader()) > 0)
            {
                switch(field)
                {
                    case 1:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            SubItemToken token0 = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.ChangeEvents.ChangeEventMessage tmp0 = obj.ChangeEventMessage;
                            Belsavel.Core.ChangeEvents.ChangeEventMessage newVal0 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(token0, reader);
                            if(newVal0 != null) { obj.ChangeEventMessage = newVal0; }
                            break;
                        }
                    case 2:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            // A repeated field 2 overwrites the earlier tournamentId, the last
                            // value read is kept.
                            obj.tournamentId = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Zero bytes of input still produce a non-null, default-valued instance.
            if(obj == null) { obj = new Belsavel.Game.ChangeEvents.MarkTournamentGrandPrizeSeenChangeEventMessage(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
    }
}
