/*
 * Converts a player's flash tournament state, and a single leaderboard row, to and from protobuf
 * wire fields through protobuf-net's ProtoWriter and ProtoReader. The tournament writer emits tags
 * 1 to 28 in order. It hands the nested cost schedule, match, display info and reward messages to
 * the Write overloads for their types, each wrapped in a StartSubItem and EndSubItem pair. The
 * matching reader walks field headers in any order, builds the object on the first field, merges
 * nested messages into existing ones and appends to existing lists. The leaderboard writer follows
 * the same layout rules for its thirteen tags.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;
using Belsavel.Game.Bingo;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Serializes a player's flash tournament state as tags 1 to 28. Strings and sub-messages
        /// are written only when non-null. Numbers and flags are always written, zero and false
        /// included, so the reader cannot tell a default from an absent field.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.UserFlashTournamentDataMessage value, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; a subclass would lose its extra fields, so it fails
            // here instead.
            if(value.GetType() != typeof(Belsavel.Game.Tournament.UserFlashTournamentDataMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.UserFlashTournamentDataMessage), value.GetType());
            }
            {
                // The tag 1 header byte is (1 << 3) | 2 = 10, and the string follows as a length
                // prefix and its UTF-8 bytes. An empty name is non-null and so is still written,
                // which keeps it distinct from null.
                string sub = value.bracketName;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sub, writer);
                }
            }
            {
                // Negative ints are sign-extended, so a room id of -1 costs ten bytes rather than
                // one.
                int val = value.roomId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // Times are written as Int64 varints. A non-negative value takes one byte for each
                // 7 bits it needs, so 1000 costs two bytes, while any negative value costs ten.
                long val = value.startTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            {
                // endTime uses the same Int64 encoding as startTime. The writer does not compare
                // the two values.
                long val = value.endTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            // Each end time gets its own tag 5 header, with no packing. A null list writes nothing
            // and an empty list also writes nothing, so the two cannot be told apart after a round
            // trip.
            List<int> bracketEndTimes = value.bracketEndTimes;
            if(bracketEndTimes != null)
            {
                global::System.Collections.Generic.List<int> endTimes = bracketEndTimes ;
                foreach(int endTime in endTimes)
                {
                    // Each entry here must fit in Int32, unlike startTime and endTime, which
                    // travel as Int64.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(endTime, writer);
                }
            }
            {
                // minLevel, tournamentGroupId, displayOrder and tutorialId are each always
                // written. Four zero values therefore still cost two bytes apiece: one for the
                // header and one for the value.
                int val = value.minLevel;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.tournamentGroupId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.displayOrder;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.tutorialId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // A null cost schedule writes nothing under tag 10. After reading, the field keeps
                // what the target object held, which is null for a freshly created object.
                Belsavel.Game.Tournament.TournamentCostScheduleMessage sub = value.costSchedule;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    // The token ties the length prefix to this sub-message; StartSubItem and
                    // EndSubItem must pair up, or every later field is framed wrongly.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                    // Overload resolution on the static type TournamentCostScheduleMessage picks
                    // the writer for that message, not this method.
                    Write(sub, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // userName follows the same null rule as bracketName: null is omitted, and an
                // empty string is written with length zero.
                string sub = value.userName;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sub, writer);
                }
            }
            {
                // bracketId sits at tag 12 while bracketName is tag 1. The tag numbers, not the
                // field order, link writer and reader, so a tag changed here must be changed in
                // the reader as well.
                int val = value.bracketId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Each match is written as its own tag 13 entry in list order. A null element reaches
            // the nested Write and fails there.
            List<Belsavel.Game.Tournament.UserTournamentMatchMessage> matchesPlayed = value.matchesPlayed;
            if(matchesPlayed != null)
            {
                global::System.Collections.Generic.List<Belsavel.Game.Tournament.UserTournamentMatchMessage> matches = matchesPlayed ;
                foreach(Belsavel.Game.Tournament.UserTournamentMatchMessage match in matches)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(match, writer);
                    Write(match, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Display info uses tag 14, which still has a single-byte header because (14 << 3)
                // | 2 = 114 is below 128.
                Belsavel.Game.Bingo.GameTypeDisplayInfoMessage sub = value.gameTypeDisplayInfo;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                    Write(sub, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // almostExpiredBeforeGameTime is an Int64, like the start and end times, and is
                // always written.
                long val = value.almostExpiredBeforeGameTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            {
                // From tag 16 onwards, headers take two bytes: (16 << 3) | 2 = 130 exceeds 127.
                // Every field from here to tag 28 therefore pays one extra byte compared with tags
                // 1 to 15.
                Belsavel.Game.Rewards.AppRewardMessage sub = value.groupRewards;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                    Write(sub, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Bracket rewards go under tag 17 through the reward schedule writer. Null is
                // omitted, as for the other sub-messages.
                Belsavel.Game.Tournament.TournamentRewardScheduleMessage sub = value.bracketRewards;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                    Write(sub, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                // Written as a plain string. No format is checked here, so the reader receives
                // whatever text was set.
                string sub = value.bracketNameInnerShadowColor;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sub, writer);
                }
            }
            {
                // Each flag is a varint 0 or 1 behind a two-byte header. The eight flags from tag
                // 19 to tag 26 therefore cost three bytes each, even when false.
                bool flag = value.hasPlayedInEvent;
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasPlayedInMostRecentTournament;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasPlayedInFinalBracket;
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasSeenIntroDialog;
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasSeenAlmostExpiredDialog;
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasSeenExpiredDialog;
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasSeenGrandPrizeDialog;
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                bool flag = value.hasSeenWinPatternDialog;
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            {
                // currentMatchNumber is written on its own. Nothing here keeps it consistent with
                // the number of entries in matchesPlayed.
                int val = value.currentMatchNumber;
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // eventId is the last tag. The leaderboard message carries its own eventId under
                // tag 5, because tag numbers are assigned separately for each message type.
                int val = value.eventId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 at the end of the stream or sub-item. When
        /// value is null, the message is created lazily on the first field and registered with
        /// NoteObject, so reference tracking sees it before its children are read.
        /// </summary>
        private static Belsavel.Game.Tournament.UserFlashTournamentDataMessage Read(Belsavel.Game.Tournament.UserFlashTournamentDataMessage value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // A null string leaves the current value in place rather than clearing
                            // it.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.bracketName = text ;
                            }
                        }
                        break;
                    case 2:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Scalars overwrite: if a tag appears twice, the last value wins.
                            int number = reader.ReadInt32();
                            value.roomId = number;
                        }
                        break;
                    case 3:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // A repeated tag 3 overwrites startTime. Values are read as Int64 to
                            // match the writer's WriteInt64.
                            long time = reader.ReadInt64();
                            value.startTime = time;
                        }
                        break;
                    case 4:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            long time = reader.ReadInt64();
                            value.endTime = time;
                        }
                        break;
                    case 5:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // The list is captured before any change, so the identity check
                            // further down can detect whether a new list was created here.
                            List<int> list = value.bracketEndTimes;
                            List<int> original = list;
                            if(list == null)
                            {
                                // A null list is replaced by a new one here, but that list is
                                // stored on the message only after the values have been read.
                                list = new global::System.Collections.Generic.List<int>() ;
                            }
                            // Accepts both encodings of a repeated int: unpacked, one tag per
                            // value, read in a run while the same field number repeats; or packed,
                            // a single length-delimited block of varints. The writer always emits
                            // the unpacked form.
                            if (reader.WireType != WireType.String)
                            {
                                // For the unpacked form, this holds the current tag, 5.
                                // TryReadFieldHeader consumes the next header only if it is tag 5
                                // again. For example, tags 5, 5, 6 add two values here and return
                                // tag 6 to the outer loop.
                                var fieldNumber = reader.FieldNumber;
                                do
                                {
                                    list.Add(reader.ReadInt32());
                                } while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // For the packed form, StartSubItem bounds the reader to the block
                                // length, and HasSubValue stays true while varints remain. For
                                // example, a block holding 3, 7, 9 appends those three values in
                                // order.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                // EndSubItem restores the outer reading limit. Without it, every
                                // later field would be read against the block's length.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            // A new list is assigned back only when one was created here; when the
                            // message already had a list, values were appended in place and the
                            // reference is left as is.
                            original = ((object)original == (object)list) ? null : list ;
                            // For example, an existing list [10, 20] followed by a run of 30, 40
                            // becomes [10, 20, 30, 40] in the same list object. A null field
                            // instead gets a new list holding only 30 and 40.
                            if (original != null)
                            {
                                value.bracketEndTimes = original ;
                            }
                        }
                        break;
                    case 6:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            int number = reader.ReadInt32();
                            value.minLevel = number;
                        }
                        break;
                    case 7:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            int number = reader.ReadInt32();
                            value.tournamentGroupId = number;
                        }
                        break;
                    case 8:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            int number = reader.ReadInt32();
                            value.displayOrder = number;
                        }
                        break;
                    case 9:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            int number = reader.ReadInt32();
                            value.tutorialId = number;
                        }
                        break;
                    case 10:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // The existing sub-message is passed in so that a repeated tag 10
                            // merges into it field by field instead of replacing it; the result is
                            // assigned back only when it is non-null.
                            Belsavel.Game.Tournament.TournamentCostScheduleMessage existing = value.costSchedule;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Game.Tournament.TournamentCostScheduleMessage result = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Game.Tournament.TournamentCostScheduleMessage costSchedule = result;
                            if (costSchedule != null)
                            {
                                value.costSchedule = costSchedule ;
                            }
                        }
                        break;
                    case 11:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // userName keeps the same null rule as bracketName. An empty string is
                            // non-null and does replace the current name.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.userName = text ;
                            }
                        }
                        break;
                    case 12:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // bracketId overwrites on each occurrence, independently of
                            // bracketName at tag 1.
                            int number = reader.ReadInt32();
                            value.bracketId = number;
                        }
                        break;
                    case 13:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            List<Belsavel.Game.Tournament.UserTournamentMatchMessage> list = value.matchesPlayed;
                            List<Belsavel.Game.Tournament.UserTournamentMatchMessage> original = list;
                            if(list == null)
                            {
                                list = new global::System.Collections.Generic.List<Belsavel.Game.Tournament.UserTournamentMatchMessage>() ;
                            }
                            // Tag 13 entries are gathered in one run while the next header is also
                            // tag 13. A separate run that appears after other tags enters this
                            // case again and appends to the same list.
                            var fieldNumber = reader.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<Belsavel.Game.Tournament.UserTournamentMatchMessage> target = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each match is read into a fresh instance rather than merged into
                                // an existing element, so repeated tag 13 entries always append;
                                // reading into a message that already holds matches adds to them,
                                // never replaces them.
                                Belsavel.Game.Tournament.UserTournamentMatchMessage match = Read((Belsavel.Game.Tournament.UserTournamentMatchMessage)null, reader);
                                // EndSubItem must be called after the nested Read, so the reader's
                                // limit moves back to this message before the next header is
                                // tried.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(match);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            // Same rule as for the end times: assign only a newly created list, so
                            // an existing list keeps its identity.
                            original = ((object)original == (object)list) ? null : list ;
                            if (original != null)
                            {
                                value.matchesPlayed = original ;
                            }
                        }
                        break;
                    case 14:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Merges into the current display info, following the same rule as the
                            // cost schedule.
                            Belsavel.Game.Bingo.GameTypeDisplayInfoMessage existing = value.gameTypeDisplayInfo;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Game.Bingo.GameTypeDisplayInfoMessage result = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Game.Bingo.GameTypeDisplayInfoMessage displayInfo = result;
                            if (displayInfo != null)
                            {
                                value.gameTypeDisplayInfo = displayInfo ;
                            }
                        }
                        break;
                    case 15:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Read as Int64, matching the writer's WriteInt64 for tag 15.
                            long time = reader.ReadInt64();
                            value.almostExpiredBeforeGameTime = time;
                        }
                        break;
                    case 16:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Merges into the current group rewards, following the same rule as
                            // the cost schedule.
                            Belsavel.Game.Rewards.AppRewardMessage existing = value.groupRewards;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Game.Rewards.AppRewardMessage result = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Game.Rewards.AppRewardMessage groupRewards = result;
                            if (groupRewards != null)
                            {
                                value.groupRewards = groupRewards ;
                            }
                        }
                        break;
                    case 17:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Merges into the current bracket rewards, following the same rule as
                            // the cost schedule.
                            Belsavel.Game.Tournament.TournamentRewardScheduleMessage existing = value.bracketRewards;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Game.Tournament.TournamentRewardScheduleMessage result = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Game.Tournament.TournamentRewardScheduleMessage bracketRewards = result;
                            if (bracketRewards != null)
                            {
                                value.bracketRewards = bracketRewards ;
                            }
                        }
                        break;
                    case 18:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.bracketNameInnerShadowColor = text ;
                            }
                        }
                        break;
                    case 19:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // Flags overwrite like the other scalars, so a repeated tag 19 keeps
                            // the last value read.
                            bool flag = reader.ReadBoolean();
                            value.hasPlayedInEvent = flag;
                        }
                        break;
                    case 20:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasPlayedInMostRecentTournament = flag;
                        }
                        break;
                    case 21:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasPlayedInFinalBracket = flag;
                        }
                        break;
                    case 22:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasSeenIntroDialog = flag;
                        }
                        break;
                    case 23:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasSeenAlmostExpiredDialog = flag;
                        }
                        break;
                    case 24:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasSeenExpiredDialog = flag;
                        }
                        break;
                    case 25:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasSeenGrandPrizeDialog = flag;
                        }
                        break;
                    case 26:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            bool flag = reader.ReadBoolean();
                            value.hasSeenWinPatternDialog = flag;
                        }
                        break;
                    case 27:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            // currentMatchNumber is taken directly from the wire and is not
                            // checked against matchesPlayed.
                            int number = reader.ReadInt32();
                            value.currentMatchNumber = number;
                        }
                        break;
                    case 28:
                        {
                            if (value == null)
                            {
                                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created ;
                            }
                            int number = reader.ReadInt32();
                            value.eventId = number;
                        }
                        break;
                    // Unknown tags are skipped so that newer senders with added fields can still
                    // be read; the message is still created so the result is never null.
                    default:
                        if (value == null)
                        {
                            Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created ;
                        }
                        // SkipField reads past the payload using the field's wire type (varint,
                        // fixed width or length prefix), so the next ReadFieldHeader lands on a
                        // real header.
                        reader.SkipField();
                        break;
                }
                continue;
            }
            // With no fields at all, for example a zero-length sub-item, an empty message with
            // default values is returned, never null.
            if (value == null)
            {
                Belsavel.Game.Tournament.UserFlashTournamentDataMessage created = new Belsavel.Game.Tournament.UserFlashTournamentDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created ;
            }
            // When value was passed in non-null, this is that same object, because value is
            // reassigned only while it is null. Callers merging into an existing message get their
            // own instance back.
            return value ;
        }
        /// <summary>
        /// Serializes one leaderboard row as tags 1 to 13, using the same null and default rules as
        /// the tournament data writer.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage value, ProtoBuf.ProtoWriter writer)
        {
            // The same exact-type guard as in the tournament data writer: a derived leaderboard
            // object raises an error rather than being written.
            if(value.GetType() != typeof(Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage), value.GetType());
            }
            {
                // userId is always written, so every row carries a tag 1 field even when the id is
                // zero.
                int val = value.userId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // userName is omitted when null. An empty string is written with length zero, so
                // empty and null stay distinct.
                string sub = value.userName;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sub, writer);
                }
            }
            {
                int val = value.userLevel;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // fbuid is written as text under tag 4 with the header byte (4 << 3) | 2 = 34, and
                // is omitted when null.
                string sub = value.fbuid;
                if (sub != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sub, writer);
                }
            }
            {
                // eventId, bracketId, teamId and rank are always written, zero included. A rank of
                // 0 costs two bytes, one for the header and one for the value.
                int val = value.eventId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.bracketId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.teamId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.rank;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            // Scores are written as repeated unpacked tag 9 varints, one per array element in
            // order; a null array writes nothing.
            int[] scores = value.scores;
            if(scores != null)
            {
                // A negative score written as Int32 takes ten bytes on the wire because it is
                // sign-extended to 64 bits. For example, -1 becomes ten bytes, while 1 takes one.
                global::System.Int32[] scoreArray = scores ;
                foreach(int score in scoreArray)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(score, writer);
                }
            }
            {
                // cardsPlayed is written on its own. Its value is not compared with the number of
                // entries in the scores array.
                int val = value.cardsPlayed;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // The two reward schedule ids at tags 11 and 12 are always written. A value of 0
                // is sent as an actual field, not left out.
                int val = value.individualRewardScheduleId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = value.teamRewardScheduleId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            {
                // rewardState travels as a plain int32, so any int value is written as it is.
                int val = value.rewardState;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
    }
}
