/*
 * Serializes and deserializes tournament leaderboard, match, reward and room-data messages, two
 * visit change events, and waiting tips through protobuf-net's ProtoReader and ProtoWriter, as
 * part of a partial TypeModel. Each Write first rejects any runtime subtype, then emits fields in
 * ascending field-number order, wrapping nested messages in StartSubItem/EndSubItem and calling
 * the Write overload for that nested type. Each Read loops over field headers, creates its
 * instance only when the first field arrives, and registers it with NoteObject. It merges into an
 * instance passed in, skips unknown fields, and returns a fresh empty instance when no fields are
 * present. Room data nests matches and a leaderboard entry, rewards nest AppRewardMessage, and
 * both change events nest ChangeEventMessage, which is how these overloads call one another.
 */
using System;
using System.Collections.Generic;


namespace Belsavel.Core.Protobuf
{
  public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills a UserTournamentLeaderboardMessage from the reader, merging into the instance passed
    /// in or creating one when it is null. Fields 1 to 10 map to ids, two strings, level, scores
    /// and counters. Scalar fields overwrite the current value, while scores (field 6) append to
    /// any existing array.
    /// </summary>
    private static Belsavel.Game.Tournament.UserTournamentLeaderboardMessage Read(Belsavel.Game.Tournament.UserTournamentLeaderboardMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the stream or at the end of the sub-item the
      // caller opened with StartSubItem, so the loop stops at the nested message's boundary rather
      // than consuming its parent's fields.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              // The instance is created lazily and passed to NoteObject right after construction,
              // so the reader's object tracking knows it before any nested data is read. Every
              // case and both exits repeat this block, so message is non-null before any
              // assignment.
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentId = value;
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentGroupId = value;
              continue;
            }
          case 3:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // Only a non-null string replaces the current fbuid; the same guard is used for
              // userName in field 4.
              string text = reader.ReadString();
              if (text != null)
              {
                message.fbuid = text;
              }
              continue;
            }
          case 4:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              string text = reader.ReadString();
              if (text != null)
              {
                message.userName = text;
              }
              continue;
            }
          case 5:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.level = value;
              continue;
            }
          case 6:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // Scores can arrive unpacked (one header per value) or packed (one length-delimited
              // block, reported as WireType.String). Both branches collect into values first, and
              // the existing array is then extended.
              int[] existing = message.scores;
              int[] merged;
              List<int> values = new List<int>();
              if (reader.WireType != ProtoBuf.WireType.String)
              {
                // In the unpacked form the header for the first value is already consumed.
                // TryReadFieldHeader consumes the next header only when it carries the same field
                // number, so a run of consecutive field-6 entries is gathered in one pass.
                int fieldNumber = reader.FieldNumber;
                do
                {
                  values.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
              }
              else
              {
                // In the packed form, StartSubItem limits reading to the block's length prefix,
                // HasSubValue keeps returning true until that length is used up, and EndSubItem
                // must receive the same token to restore the outer limit.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                {
                  values.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              // Arrays cannot grow, so a new array holds the existing elements first and the new
              // ones after them. Example: existing {10, 20} and incoming {30} give count 2, a
              // merged length of 3, and the result {10, 20, 30}. With existing null, count is 0
              // and only the new values are copied. A second, separate run of field 6 later in the
              // stream appends again in the same way.
              int[] source = existing;
              int count = (existing != null) ? source.Length : 0;
              int offset = count;
              merged = new int[count + values.Count];
              if (offset != 0)
              {
                existing.CopyTo(merged, 0);
              }
              values.CopyTo(merged, offset);
              if (merged != null)
              {
                message.scores = merged;
              }
              continue;
            }
          case 7:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.cardsPlayed = value;
              continue;
            }
          case 8:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.roundsPlayed = value;
              continue;
            }
          case 9:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.rank = value;
              continue;
            }
          case 10:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.userId = value;
              continue;
            }
        }
        // Field numbers with no matching case land here. The instance is still created, so input
        // holding only unknown fields yields an object, and SkipField discards the value according
        // to its wire type.
        if (message == null)
        {
          Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      // A message with no fields at all still returns a new, registered instance rather than null.
      if (message == null)
      {
        Belsavel.Game.Tournament.UserTournamentLeaderboardMessage created = new Belsavel.Game.Tournament.UserTournamentLeaderboardMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a UserTournamentMatchMessage as field 1 isPaid, then scores and cardsPlayed as
    /// repeated unpacked varints in fields 2 and 3.
    /// </summary>
    private static void Write(Belsavel.Game.Tournament.UserTournamentMatchMessage message, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A derived instance raises through ThrowUnexpectedSubtype
      // instead of being written as its base shape.
      if (message.GetType() != typeof(Belsavel.Game.Tournament.UserTournamentMatchMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.UserTournamentMatchMessage), message.GetType());
      }
      // isPaid is written even when false, so field 1 is present on every message this writes.
      bool isPaid = message.isPaid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isPaid, writer);
      List<int> scores = message.scores;
      // A null list and an empty list both write nothing for field 2, so a reader sees no scores
      // field and leaves the target's list as it was.
      if (scores != null)
      {
        List<int>.Enumerator scoreEnumerator = scores.GetEnumerator();
        while (scoreEnumerator.MoveNext())
        {
          int score = scoreEnumerator.Current;
          // Each element gets its own header (the unpacked form). The matching Read accepts this
          // form and the packed form alike.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        }
      }
      List<int> cardsPlayed = message.cardsPlayed;
      if (cardsPlayed != null)
      {
        List<int>.Enumerator cardsEnumerator = cardsPlayed.GetEnumerator();
        while (cardsEnumerator.MoveNext())
        {
          int cards = cardsEnumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(cards, writer);
        }
      }
    }

    /// <summary>
    /// Fills a UserTournamentMatchMessage, merging into the instance passed in. isPaid overwrites,
    /// while scores and cardsPlayed append to the lists already on the message.
    /// </summary>
    private static Belsavel.Game.Tournament.UserTournamentMatchMessage Read(Belsavel.Game.Tournament.UserTournamentMatchMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentMatchMessage created = new Belsavel.Game.Tournament.UserTournamentMatchMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              bool value = reader.ReadBoolean();
              message.isPaid = value;
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentMatchMessage created = new Belsavel.Game.Tournament.UserTournamentMatchMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // original and target both start as the list on the message, so new values are added
              // in place when a list already exists.
              List<int> existing = message.scores;
              List<int> original = existing;
              List<int> target = existing;
              if (target == null)
              {
                // A new list is made only when the message had none. This is what makes target
                // differ from original below.
                target = new List<int>();
              }
              if (reader.WireType != ProtoBuf.WireType.String)
              {
                int fieldNumber = reader.FieldNumber;
                do
                {
                  target.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
              }
              else
              {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                {
                  target.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              // When target is still the message's own list it was filled in place and needs no
              // reassignment, so original becomes null. Only a newly created list is stored back.
              // Example: scores null on entry and two values read give a new list of two that is
              // assigned; an existing list {1} and one value read give {1, x}, with no assignment.
              original = (ReferenceEquals(original, target)) ? null : target;
              if (original != null)
              {
                message.scores = original;
              }
              continue;
            }
          case 3:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentMatchMessage created = new Belsavel.Game.Tournament.UserTournamentMatchMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // cardsPlayed follows the same in-place append and assign-only-if-new pattern as
              // scores in field 2.
              List<int> existing = message.cardsPlayed;
              List<int> original = existing;
              List<int> target = existing;
              if (target == null)
              {
                target = new List<int>();
              }
              if (reader.WireType != ProtoBuf.WireType.String)
              {
                int fieldNumber = reader.FieldNumber;
                do
                {
                  target.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
              }
              else
              {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                {
                  target.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              original = (ReferenceEquals(original, target)) ? null : target;
              if (original != null)
              {
                message.cardsPlayed = original;
              }
              continue;
            }
        }
        if (message == null)
        {
          Belsavel.Game.Tournament.UserTournamentMatchMessage created = new Belsavel.Game.Tournament.UserTournamentMatchMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      if (message == null)
      {
        Belsavel.Game.Tournament.UserTournamentMatchMessage created = new Belsavel.Game.Tournament.UserTournamentMatchMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a UserTournamentRewardMessage: tournamentId, tournamentGroupId and rank are always
    /// written as varints 1 to 3, and rewards is written as length-delimited field 4 only when it
    /// is not null.
    /// </summary>
    private static void Write(Belsavel.Game.Tournament.UserTournamentRewardMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (message.GetType() != typeof(Belsavel.Game.Tournament.UserTournamentRewardMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.UserTournamentRewardMessage), message.GetType());
      }
      int tournamentId = message.tournamentId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(tournamentId, writer);
      int tournamentGroupId = message.tournamentGroupId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(tournamentGroupId, writer);
      int rank = message.rank;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
      Belsavel.Game.Rewards.AppRewardMessage rewards = message.rewards;
      if (rewards != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-prefixed region for the nested AppRewardMessage, and
        // EndSubItem closes it after the nested Write. The pair must wrap exactly that call so the
        // prefix matches the bytes written.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewards, writer);
        S8ProtobufTypeModel.Write(rewards, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    /// <summary>
    /// Fills a UserTournamentRewardMessage, overwriting the three int fields and merging the nested
    /// rewards message into any existing one.
    /// </summary>
    private static Belsavel.Game.Tournament.UserTournamentRewardMessage Read(Belsavel.Game.Tournament.UserTournamentRewardMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentId = value;
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentGroupId = value;
              continue;
            }
          case 3:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.rank = value;
              continue;
            }
          case 4:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // The existing rewards object is passed to the nested Read, so repeated field-4
              // entries merge into one AppRewardMessage instead of replacing it. The sub-item
              // token bounds that Read to this entry's bytes.
              Belsavel.Game.Rewards.AppRewardMessage existing = message.rewards;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Belsavel.Game.Rewards.AppRewardMessage rewards = S8ProtobufTypeModel.Read(existing, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              // Assigned only when the nested Read hands back an object, which keeps the current
              // rewards otherwise.
              if (rewards != null)
              {
                message.rewards = rewards;
              }
              continue;
            }
        }
        if (message == null)
        {
          Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      if (message == null)
      {
        Belsavel.Game.Tournament.UserTournamentRewardMessage created = new Belsavel.Game.Tournament.UserTournamentRewardMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a UserTournamentRoomDataMessage: two int ids and two flags are always written as
    /// fields 1 to 4. Each played match follows as its own field-5 sub-message, and highScoreMatch
    /// is written as field 6 when present.
    /// </summary>
    private static void Write(Belsavel.Game.Tournament.UserTournamentRoomDataMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (message.GetType() != typeof(Belsavel.Game.Tournament.UserTournamentRoomDataMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Tournament.UserTournamentRoomDataMessage), message.GetType());
      }
      int tournamentId = message.tournamentId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(tournamentId, writer);
      int tournamentGroupId = message.tournamentGroupId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(tournamentGroupId, writer);
      bool grandPrizeShown = message.grandPrizeShown;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(grandPrizeShown, writer);
      bool winPatternsShown = message.winPatternsShown;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(winPatternsShown, writer);
      // Matches are written in list order, one length-delimited field-5 entry each, with no packed
      // form because they are messages.
      List<Belsavel.Game.Tournament.UserTournamentMatchMessage> matchesPlayed = message.matchesPlayed;
      if (matchesPlayed != null)
      {
        List<Belsavel.Game.Tournament.UserTournamentMatchMessage>.Enumerator enumerator = matchesPlayed.GetEnumerator();
        while (enumerator.MoveNext())
        {
          Belsavel.Game.Tournament.UserTournamentMatchMessage match = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken matchToken = ProtoBuf.ProtoWriter.StartSubItem(match, writer);
          S8ProtobufTypeModel.Write(match, writer);
          ProtoBuf.ProtoWriter.EndSubItem(matchToken, writer);
        }
      }
      // The leaderboard entry is nested with the same StartSubItem/EndSubItem pairing and is
      // written by the UserTournamentLeaderboardMessage overload.
      Belsavel.Game.Tournament.UserTournamentLeaderboardMessage highScoreMatch = message.highScoreMatch;
      if (highScoreMatch != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken highScoreToken = ProtoBuf.ProtoWriter.StartSubItem(highScoreMatch, writer);
        S8ProtobufTypeModel.Write(highScoreMatch, writer);
        ProtoBuf.ProtoWriter.EndSubItem(highScoreToken, writer);
      }
    }

    /// <summary>
    /// Fills a UserTournamentRoomDataMessage. Ids and flags overwrite, matches append to
    /// matchesPlayed, and highScoreMatch merges into the existing entry.
    /// </summary>
    private static Belsavel.Game.Tournament.UserTournamentRoomDataMessage Read(Belsavel.Game.Tournament.UserTournamentRoomDataMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentId = value;
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentGroupId = value;
              continue;
            }
          case 3:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              bool value = reader.ReadBoolean();
              message.grandPrizeShown = value;
              continue;
            }
          case 4:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              bool value = reader.ReadBoolean();
              message.winPatternsShown = value;
              continue;
            }
          case 5:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // As with the int lists, an existing matchesPlayed list is appended to in place, and
              // only a newly created list is assigned back.
              List<Belsavel.Game.Tournament.UserTournamentMatchMessage> existing = message.matchesPlayed;
              List<Belsavel.Game.Tournament.UserTournamentMatchMessage> original = existing;
              List<Belsavel.Game.Tournament.UserTournamentMatchMessage> target = existing;
              if (target == null)
              {
                target = new List<Belsavel.Game.Tournament.UserTournamentMatchMessage>();
              }
              // Matches are always length-delimited, so there is no packed branch. The do/while
              // reads the current entry, then keeps going while the next header is also field 5.
              int fieldNumber = reader.FieldNumber;
              do
              {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element is read with a null starting instance, so every entry becomes a
                // fresh UserTournamentMatchMessage rather than merging into an earlier one.
                // Example: an existing list of 2 and a stream with 3 field-5 entries leave 5
                // matches.
                Belsavel.Game.Tournament.UserTournamentMatchMessage match = S8ProtobufTypeModel.Read(default(Belsavel.Game.Tournament.UserTournamentMatchMessage), reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(match);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              original = (ReferenceEquals(original, target)) ? null : target;
              if (original != null)
              {
                message.matchesPlayed = original;
              }
              continue;
            }
          case 6:
            {
              if (message == null)
              {
                Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // Unlike matches, the single highScoreMatch is merged, because the existing instance
              // is passed to the leaderboard Read. Its scores array therefore gains any new
              // values.
              Belsavel.Game.Tournament.UserTournamentLeaderboardMessage existing = message.highScoreMatch;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Belsavel.Game.Tournament.UserTournamentLeaderboardMessage highScoreMatch = S8ProtobufTypeModel.Read(existing, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              if (highScoreMatch != null)
              {
                message.highScoreMatch = highScoreMatch;
              }
              continue;
            }
        }
        if (message == null)
        {
          Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      if (message == null)
      {
        Belsavel.Game.Tournament.UserTournamentRoomDataMessage created = new Belsavel.Game.Tournament.UserTournamentRoomDataMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a VisitRoomChangeEventMessage: the nested ChangeEventMessage as field 1 when present,
    /// then roomId as varint field 2, which is always written.
    /// </summary>
    private static void Write(Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (message.GetType() != typeof(Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage), message.GetType());
      }
      Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
      if (changeEvent != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
        S8ProtobufTypeModel.Write(changeEvent, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      int roomId = message.roomId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
    }

    /// <summary>
    /// Fills a VisitRoomChangeEventMessage, merging field 1 into the existing ChangeEventMessage
    /// and overwriting roomId from field 2.
    /// </summary>
    private static Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage Read(Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // The current ChangeEventMessage is handed to its Read so the nested fields merge
              // into it. The token confines that Read to the field-1 block.
              Belsavel.Core.ChangeEvents.ChangeEventMessage existing = message.ChangeEventMessage;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = S8ProtobufTypeModel.Read(existing, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              if (changeEvent != null)
              {
                message.ChangeEventMessage = changeEvent;
              }
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.roomId = value;
              continue;
            }
        }
        if (message == null)
        {
          Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      if (message == null)
      {
        Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitRoomChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a VisitTournamentGroupChangeEventMessage with the same layout as the room event,
    /// carrying tournamentGroupId in field 2 instead of roomId.
    /// </summary>
    private static void Write(Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (message.GetType() != typeof(Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage), message.GetType());
      }
      Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
      if (changeEvent != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(changeEvent, writer);
        S8ProtobufTypeModel.Write(changeEvent, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      int tournamentGroupId = message.tournamentGroupId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(tournamentGroupId, writer);
    }

    /// <summary>
    /// Fills a VisitTournamentGroupChangeEventMessage, merging the nested change event from field 1
    /// and overwriting tournamentGroupId from field 2.
    /// </summary>
    private static Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage Read(Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              // Field 1 merges into any existing ChangeEventMessage, just as in the room visit
              // reader.
              Belsavel.Core.ChangeEvents.ChangeEventMessage existing = message.ChangeEventMessage;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = S8ProtobufTypeModel.Read(existing, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              if (changeEvent != null)
              {
                message.ChangeEventMessage = changeEvent;
              }
              continue;
            }
          case 2:
            {
              if (message == null)
              {
                Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
              }
              int value = reader.ReadInt32();
              message.tournamentGroupId = value;
              continue;
            }
        }
        if (message == null)
        {
          Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          message = created;
        }
        reader.SkipField();
      }
      if (message == null)
      {
        Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage created = new Belsavel.Game.ChangeEvents.VisitTournamentGroupChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }
      return message;
    }

    /// <summary>
    /// Writes a WaitingTipMessage: weight as varint field 1, localizationKey as field 2, each
    /// non-null tip state as a field-3 sub-message, and animationDurationPerImage as field 4.
    /// </summary>
    private static void Write(Belsavel.Game.Bingo.WaitingTipMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (message.GetType() != typeof(Belsavel.Game.Bingo.WaitingTipMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.Bingo.WaitingTipMessage), message.GetType());
      }
      int weight = message.weight;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(weight, writer);
      // localizationKey is written only when not null, so a null key leaves field 2 absent from
      // the output.
      string localizationKey = message.localizationKey;
      if (localizationKey != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(localizationKey, writer);
      }
      Belsavel.Game.Bingo.TipStateMessage[] tipStates = message.tipStates;
      if (tipStates != null)
      {
        // The array is walked by index and null entries are skipped without a placeholder.
        // Example: {a, null, b} writes two field-3 entries, so the position of the gap is not kept
        // on the wire.
        Belsavel.Game.Bingo.TipStateMessage[] states = tipStates;
        int index = 0;
        while (index < states.Length)
        {
          Belsavel.Game.Bingo.TipStateMessage tipState = states[index];
          if (tipState != null)
          {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tipState, writer);
            S8ProtobufTypeModel.Write(tipState, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
          index++;
        }
      }
      // The float goes out as Fixed32, meaning four bytes rather than a varint, and is written
      // even when it is zero.
      float animationDurationPerImage = message.animationDurationPerImage;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
      ProtoBuf.ProtoWriter.WriteSingle(animationDurationPerImage, writer);
    }
  }
}
