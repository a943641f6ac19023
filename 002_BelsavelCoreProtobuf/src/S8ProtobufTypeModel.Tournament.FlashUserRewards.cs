/*
 * Converts several tournament, room collection and room mastery messages to and from the protobuf
 * wire format, as one part of the partial S8ProtobufTypeModel. Each Write method checks that the
 * object is exactly the expected type. It then emits fields in ascending field-number order,
 * writing nested messages as length-delimited sub-items through the matching Write overload. Each
 * Read method loops over field headers until the reader reports the end of the message or
 * sub-item. It merges each recognised field into the object passed in, creates that object on
 * first need, and skips unknown fields. Repeated fields are appended to existing contents, and
 * Read never returns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
  public sealed partial class S8ProtobufTypeModel : TypeModel {
    /// <summary>
    /// Merges a UserFlashTournamentLeaderboardMessage from the reader into obj, or into a new
    /// instance when obj is null. Fields 1 to 13 map to userId, userName, userLevel, fbuid,
    /// eventId, bracketId, teamId, rank, scores, cardsPlayed, individualRewardScheduleId,
    /// teamRewardScheduleId and rewardState, and any other number is skipped.
    /// </summary>
    private static global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage Read(global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage obj, ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
      // the loop. Each positive number falls through the nested comparisons until one matches, and
      // numbers above 13 reach the skip branch.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (num != 3)
            {
              if (num != 4)
              {
                if (num != 5)
                {
                  if (num != 6)
                  {
                    if (num != 7)
                    {
                      if (num != 8)
                      {
                        if (num != 9)
                        {
                          if (num != 10)
                          {
                            if (num != 11)
                            {
                              if (num != 12)
                              {
                                if (num != 13)
                                {
                                  // The instance is created lazily, right before the first field
                                  // is stored. NoteObject registers the new object with the
                                  // reader, and each branch repeats this so it happens whichever
                                  // field arrives first.
                                  if (obj == null)
                                  {
                                    obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                                    ProtoReader.NoteObject(obj, reader);
                                  }
                                  // An unrecognised field is consumed according to its wire type
                                  // and its value is dropped, so the reader stays aligned on the
                                  // next header.
                                  reader.SkipField();
                                }
                                else
                                {
                                  if (obj == null)
                                  {
                                    obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                                    ProtoReader.NoteObject(obj, reader);
                                  }
                                  // Field 13 is read as a varint int32. A later occurrence of the
                                  // same field overwrites an earlier one, which gives
                                  // last-value-wins behaviour.
                                  int num2 = reader.ReadInt32();
                                  obj.rewardState = num2;
                                }
                              }
                              else
                              {
                                if (obj == null)
                                {
                                  obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                                  ProtoReader.NoteObject(obj, reader);
                                }
                                int num3 = reader.ReadInt32();
                                obj.teamRewardScheduleId = num3;
                              }
                            }
                            else
                            {
                              if (obj == null)
                              {
                                obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                                ProtoReader.NoteObject(obj, reader);
                              }
                              int num4 = reader.ReadInt32();
                              obj.individualRewardScheduleId = num4;
                            }
                          }
                          else
                          {
                            if (obj == null)
                            {
                              obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                              ProtoReader.NoteObject(obj, reader);
                            }
                            int num5 = reader.ReadInt32();
                            obj.cardsPlayed = num5;
                          }
                        }
                        else
                        {
                          if (obj == null)
                          {
                            obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                            ProtoReader.NoteObject(obj, reader);
                          }
                          // Field 9 appends to the existing scores array instead of replacing it,
                          // so merging into an object that already holds scores keeps them in
                          // front of the new values.
                          int[] array = obj.scores;
                          int[] array2;
                          List<int> list = new List<int>();
                          // A String wire type means the values arrive packed in one
                          // length-prefixed block. Any other wire type means each value came with
                          // its own field header.
                          if (reader.WireType == WireType.String)
                          {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue keeps returning true while bytes remain inside the
                            // packed block, so every varint in it is read as an int32.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                              list.Add(reader.ReadInt32());
                            }

                            ProtoReader.EndSubItem(token, reader);
                          }
                          else
                          {
                            // In the unpacked form, the header for the first value has already
                            // been consumed. TryReadFieldHeader takes the next header only when it
                            // repeats field 9, so a run of consecutive entries is gathered in one
                            // pass and any other field is left for the outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                              list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                          }
                          int[] array3 = array;
                          int num6;
                          if (array == null)
                          {
                            num6 = 0;
                          }
                          else
                          {
                            num6 = array3.Length;
                          }

                          int num7 = num6;
                          // Example: existing scores {5, 7} and incoming values {1, 2} give num7 =
                          // 2 and a new array of length 4. The old values are copied to indexes
                          // 0–1 and the list to indexes 2–3, producing {5, 7, 1, 2}.
                          array2 = new int[num7 + list.Count];
                          if (num7 != 0)
                          {
                            array.CopyTo(array2, 0);
                          }

                          list.CopyTo(array2, num7);
                          if (array2 != null)
                          {
                            obj.scores = array2;
                          }
                        }
                      }
                      else
                      {
                        if (obj == null)
                        {
                          obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                          ProtoReader.NoteObject(obj, reader);
                        }
                        int num8 = reader.ReadInt32();
                        obj.rank = num8;
                      }
                    }
                    else
                    {
                      if (obj == null)
                      {
                        obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                        ProtoReader.NoteObject(obj, reader);
                      }
                      int num9 = reader.ReadInt32();
                      obj.teamId = num9;
                    }
                  }
                  else
                  {
                    if (obj == null)
                    {
                      obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                      ProtoReader.NoteObject(obj, reader);
                    }
                    int num10 = reader.ReadInt32();
                    obj.bracketId = num10;
                  }
                }
                else
                {
                  if (obj == null)
                  {
                    obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                    ProtoReader.NoteObject(obj, reader);
                  }
                  int num11 = reader.ReadInt32();
                  obj.eventId = num11;
                }
              }
              else
              {
                if (obj == null)
                {
                  obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                  ProtoReader.NoteObject(obj, reader);
                }
                // A string is only stored when ReadString returns non-null; otherwise obj.fbuid
                // keeps whatever value it held before.
                string text = reader.ReadString();
                if (text != null)
                {
                  obj.fbuid = text;
                }
              }
            }
            else
            {
              if (obj == null)
              {
                obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
                ProtoReader.NoteObject(obj, reader);
              }
              int num12 = reader.ReadInt32();
              obj.userLevel = num12;
            }
          }
          else
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            string text2 = reader.ReadString();
            if (text2 != null)
            {
              obj.userName = text2;
            }
          }
        }
        else
        {
          if (obj == null)
          {
            obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
            ProtoReader.NoteObject(obj, reader);
          }
          int num13 = reader.ReadInt32();
          obj.userId = num13;
        }
      }

      // With empty input the loop never runs, so a default instance is created here and the caller
      // always gets an object back.
      if (obj == null)
      {
        obj = new global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage();
        ProtoReader.NoteObject(obj, reader);
      }

      return obj;
    }

    /// <summary>
    /// Writes a UserFlashTournamentRewardMessage as fields 1 to 9 in order. Scalars are always
    /// emitted, while strings and nested reward messages are emitted only when non-null.
    /// </summary>
    private static void Write(global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage obj, ProtoWriter writer)
    {
      // Only the exact type is accepted. A subclass instance throws here, because this layout has
      // no place to record the subtype's extra data.
      if (obj.GetType() != typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage), obj.GetType());
      }

      int num = obj.bracketId;
      // bracketId, winningTeam and rank are written even when they hold 0 or false, so these
      // values are always present on the wire and read back explicitly.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num, writer);
      bool flag = obj.winningTeam;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(flag, writer);
      int num2 = obj.rank;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num2, writer);
      string text = obj.name;
      // A null string produces no field at all. On reading, the string then stays at whatever the
      // target object already held.
      if (text != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(text, writer);
      }

      string text2 = obj.innerShadowColor;
      if (text2 != null)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(text2, writer);
      }

      string text3 = obj.title;
      if (text3 != null)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(text3, writer);
      }

      string text4 = obj.description;
      if (text4 != null)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteString(text4, writer);
      }

      global::Belsavel.Game.Rewards.AppRewardMessage appRewardMessage = obj.teamRewards;
      if (appRewardMessage != null)
      {
        // The nested message is length-delimited. StartSubItem reserves the length prefix and
        // EndSubItem fills it in once the AppRewardMessage overload has written its bytes, so
        // these three calls must stay together and in this order.
        ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(appRewardMessage, writer);
        Write(appRewardMessage, writer);
        ProtoWriter.EndSubItem(token, writer);
      }

      global::Belsavel.Game.Rewards.AppRewardMessage appRewardMessage2 = obj.individualRewards;
      if (appRewardMessage2 != null)
      {
        // individualRewards uses the same sub-item framing as teamRewards, under field 9.
        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
        SubItemToken token2 = ProtoWriter.StartSubItem(appRewardMessage2, writer);
        Write(appRewardMessage2, writer);
        ProtoWriter.EndSubItem(token2, writer);
      }
    }

    /// <summary>
    /// Merges a UserFlashTournamentRewardMessage into obj, or into a new instance, using field
    /// numbers that match the Write method above.
    /// </summary>
    private static global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage Read(global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage obj, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (num != 3)
            {
              if (num != 4)
              {
                if (num != 5)
                {
                  if (num != 6)
                  {
                    if (num != 7)
                    {
                      if (num != 8)
                      {
                        if (num != 9)
                        {
                          if (obj == null)
                          {
                            obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                            ProtoReader.NoteObject(obj, reader);
                          }
                          reader.SkipField();
                        }
                        else
                        {
                          if (obj == null)
                          {
                            obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                            ProtoReader.NoteObject(obj, reader);
                          }
                          // The current individualRewards value is passed to the AppRewardMessage
                          // Read overload, so incoming data is merged into an existing nested
                          // object instead of discarding it.
                          global::Belsavel.Game.Rewards.AppRewardMessage individualRewards = obj.individualRewards;
                          SubItemToken token = ProtoReader.StartSubItem(reader);
                          global::Belsavel.Game.Rewards.AppRewardMessage appRewardMessage = Read(individualRewards, reader);
                          // EndSubItem must run after the nested read so the reader returns to the
                          // outer message at the end of the length-prefixed block.
                          ProtoReader.EndSubItem(token, reader);
                          global::Belsavel.Game.Rewards.AppRewardMessage obj2 = appRewardMessage;
                          // The merged or newly created nested object is stored only when the
                          // nested read returns non-null.
                          if (obj2 != null)
                          {
                            obj.individualRewards = obj2;
                          }
                        }
                      }
                      else
                      {
                        if (obj == null)
                        {
                          obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                          ProtoReader.NoteObject(obj, reader);
                        }
                        // teamRewards under field 8 follows the same merge pattern as
                        // individualRewards.
                        global::Belsavel.Game.Rewards.AppRewardMessage teamRewards = obj.teamRewards;
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        global::Belsavel.Game.Rewards.AppRewardMessage appRewardMessage2 = Read(teamRewards, reader);
                        ProtoReader.EndSubItem(token2, reader);
                        global::Belsavel.Game.Rewards.AppRewardMessage obj3 = appRewardMessage2;
                        if (obj3 != null)
                        {
                          obj.teamRewards = obj3;
                        }
                      }
                    }
                    else
                    {
                      if (obj == null)
                      {
                        obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                        ProtoReader.NoteObject(obj, reader);
                      }
                      string text = reader.ReadString();
                      if (text != null)
                      {
                        obj.description = text;
                      }
                    }
                  }
                  else
                  {
                    if (obj == null)
                    {
                      obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                      ProtoReader.NoteObject(obj, reader);
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                      obj.title = text2;
                    }
                  }
                }
                else
                {
                  if (obj == null)
                  {
                    obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                    ProtoReader.NoteObject(obj, reader);
                  }
                  string text3 = reader.ReadString();
                  if (text3 != null)
                  {
                    obj.innerShadowColor = text3;
                  }
                }
              }
              else
              {
                if (obj == null)
                {
                  obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                  ProtoReader.NoteObject(obj, reader);
                }
                string text4 = reader.ReadString();
                if (text4 != null)
                {
                  obj.name = text4;
                }
              }
            }
            else
            {
              if (obj == null)
              {
                obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
                ProtoReader.NoteObject(obj, reader);
              }
              int num2 = reader.ReadInt32();
              obj.rank = num2;
            }
          }
          else
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            // Field 2 is a varint decoded as a boolean into winningTeam.
            bool flag = reader.ReadBoolean();
            obj.winningTeam = flag;
          }
        }
        else
        {
          if (obj == null)
          {
            obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
            ProtoReader.NoteObject(obj, reader);
          }
          int num3 = reader.ReadInt32();
          obj.bracketId = num3;
        }
      }

      if (obj == null)
      {
        obj = new global::Belsavel.Game.Tournament.UserFlashTournamentRewardMessage();
        ProtoReader.NoteObject(obj, reader);
      }

      return obj;
    }

    /// <summary>
    /// Writes a UserRoomCollectionMessage as two varints, roomId as field 1 and ownedCollectionMask
    /// as field 2. Both are always written, even when zero.
    /// </summary>
    private static void Write(global::Belsavel.Game.Collectibles.UserRoomCollectionMessage obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Collectibles.UserRoomCollectionMessage), obj.GetType());
      }

      int num = obj.roomId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num, writer);
      // The mask is written as a signed int32. Under protobuf varint encoding a negative value
      // takes ten bytes, while small non-negative values take one or two.
      int num2 = obj.ownedCollectionMask;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num2, writer);
    }

    /// <summary>
    /// Merges a UserRoomCollectionMessage. Field 1 sets roomId, field 2 sets ownedCollectionMask,
    /// and other fields are skipped.
    /// </summary>
    private static global::Belsavel.Game.Collectibles.UserRoomCollectionMessage Read(global::Belsavel.Game.Collectibles.UserRoomCollectionMessage obj, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.Collectibles.UserRoomCollectionMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            reader.SkipField();
          }
          else
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.Collectibles.UserRoomCollectionMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            int num2 = reader.ReadInt32();
            obj.ownedCollectionMask = num2;
          }
        }
        else
        {
          if (obj == null)
          {
            obj = new global::Belsavel.Game.Collectibles.UserRoomCollectionMessage();
            ProtoReader.NoteObject(obj, reader);
          }
          int num3 = reader.ReadInt32();
          obj.roomId = num3;
        }
      }

      if (obj == null)
      {
        obj = new global::Belsavel.Game.Collectibles.UserRoomCollectionMessage();
        ProtoReader.NoteObject(obj, reader);
      }

      return obj;
    }

    /// <summary>
    /// Writes a UserRoomMasteryMessage as roomId in field 1 and mastery in field 2, both
    /// unconditional varints.
    /// </summary>
    private static void Write(global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage), obj.GetType());
      }

      int num = obj.roomId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num, writer);
      int num2 = obj.mastery;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num2, writer);
    }

    /// <summary>
    /// Merges a UserRoomMasteryMessage. Field 1 sets roomId, field 2 sets mastery, and other fields
    /// are skipped.
    /// </summary>
    private static global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage Read(global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage obj, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            reader.SkipField();
          }
          else
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            int num2 = reader.ReadInt32();
            obj.mastery = num2;
          }
        }
        else
        {
          if (obj == null)
          {
            obj = new global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage();
            ProtoReader.NoteObject(obj, reader);
          }
          int num3 = reader.ReadInt32();
          obj.roomId = num3;
        }
      }

      if (obj == null)
      {
        obj = new global::Belsavel.Game.RoomMastery.UserRoomMasteryMessage();
        ProtoReader.NoteObject(obj, reader);
      }

      return obj;
    }

    /// <summary>
    /// Writes a UserTournamentDataMessage: an optional customUserName (field 1), each played
    /// tournament group (field 2) and each active tournament room entry (field 3).
    /// </summary>
    private static void Write(global::Belsavel.Game.Tournament.UserTournamentDataMessage obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::Belsavel.Game.Tournament.UserTournamentDataMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.UserTournamentDataMessage), obj.GetType());
      }

      string text = obj.customUserName;
      if (text != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(text, writer);
      }

      // Each list element gets its own field-2 header, which is the unpacked form. An empty or
      // null list therefore writes nothing, and the receiver cannot tell the two apart.
      List<int> list = obj.playedTournamentGroups;
      if (list != null)
      {
        List<int>.Enumerator enumerator = list.GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            int current = enumerator.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(current, writer);
          }
        }
        finally
        {
          // The enumerator is disposed in finally so it is released even if a write throws partway
          // through the list.
          enumerator.Dispose();
        }
      }

      List<global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage> list2 = obj.activeTournamentsData;
      if (list2 != null)
      {
        List<global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage>.Enumerator enumerator2 = list2.GetEnumerator();
        try
        {
          while (enumerator2.MoveNext())
          {
            global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage userTournamentRoomDataMessage = enumerator2.Current;
            // Every room data entry is a separate length-delimited field 3. Its body is written by
            // the UserTournamentRoomDataMessage overload inside the sub-item bracket.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(userTournamentRoomDataMessage, writer);
            Write(userTournamentRoomDataMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
        finally
        {
          enumerator2.Dispose();
        }
      }
    }

    /// <summary>
    /// Merges a UserTournamentDataMessage. The repeated fields 2 and 3 append to any lists already
    /// present on obj.
    /// </summary>
    private static global::Belsavel.Game.Tournament.UserTournamentDataMessage Read(global::Belsavel.Game.Tournament.UserTournamentDataMessage obj, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (num != 3)
            {
              if (obj == null)
              {
                obj = new global::Belsavel.Game.Tournament.UserTournamentDataMessage();
                ProtoReader.NoteObject(obj, reader);
              }
              reader.SkipField();
            }
            else
            {
              if (obj == null)
              {
                obj = new global::Belsavel.Game.Tournament.UserTournamentDataMessage();
                ProtoReader.NoteObject(obj, reader);
              }
              // list2 remembers the original reference so the code can later tell whether a fresh
              // list had to be created.
              List<global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage> list = obj.activeTournamentsData;
              List<global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage> list2 = list;
              if (list == null)
              {
                list = new List<global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage>();
              }
              int fieldNumber = reader.FieldNumber;
              do
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Each entry is read into a new instance, because null is passed, so incoming
                // entries are added after existing ones and never merged into them.
                global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage item = Read((global::Belsavel.Game.Tournament.UserTournamentRoomDataMessage)null, reader);
                ProtoReader.EndSubItem(token, reader);
                list.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              // When the existing list was reused, the items are already in it, so list2 becomes
              // null and no assignment happens. When a new list was created, it is assigned to
              // activeTournamentsData.
              list2 = ((list2 == list) ? null : list);
              if (list2 != null)
              {
                obj.activeTournamentsData = list2;
              }
            }
          }
          else
          {
            if (obj == null)
            {
              obj = new global::Belsavel.Game.Tournament.UserTournamentDataMessage();
              ProtoReader.NoteObject(obj, reader);
            }
            List<int> list3 = obj.playedTournamentGroups;
            List<int> list4 = list3;
            if (list3 == null)
            {
              list3 = new List<int>();
            }
            // playedTournamentGroups accepts both the packed form (one length-delimited block) and
            // the unpacked form (repeated varint headers), as the scores field does.
            if (reader.WireType == WireType.String)
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.Variant, reader))
              {
                list3.Add(reader.ReadInt32());
              }

              ProtoReader.EndSubItem(token, reader);
            }
            else
            {
              int fieldNumber2 = reader.FieldNumber;
              do
              {
                list3.Add(reader.ReadInt32());
              }
              while (reader.TryReadFieldHeader(fieldNumber2));
            }

            // Same reuse check as for activeTournamentsData: a newly created list is stored, and
            // an existing one was already filled in place.
            list4 = ((list4 == list3) ? null : list3);
            if (list4 != null)
            {
              obj.playedTournamentGroups = list4;
            }
          }
        }
        else
        {
          if (obj == null)
          {
            obj = new global::Belsavel.Game.Tournament.UserTournamentDataMessage();
            ProtoReader.NoteObject(obj, reader);
          }
          // Field 1 sets customUserName only when a non-null string comes back from the reader.
          string text = reader.ReadString();
          if (text != null)
          {
            obj.customUserName = text;
          }
        }
      }

      if (obj == null)
      {
        obj = new global::Belsavel.Game.Tournament.UserTournamentDataMessage();
        ProtoReader.NoteObject(obj, reader);
      }

      return obj;
    }

    /// <summary>
    /// Writes a UserTournamentLeaderboardMessage as fields 1 to 10. Integer fields are always
    /// emitted, fbuid and userName only when non-null, and scores once per element.
    /// </summary>
    private static void Write(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.UserTournamentLeaderboardMessage), obj.GetType());
      }

      int num = obj.tournamentId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num, writer);
      int num2 = obj.tournamentGroupId;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num2, writer);
      string text = obj.fbuid;
      if (text != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(text, writer);
      }

      string text2 = obj.userName;
      if (text2 != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(text2, writer);
      }

      int num3 = obj.level;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num3, writer);
      // Each score is written with its own field-6 header, so an array such as {3, 4} produces two
      // field-6 entries. A null or empty array writes no field 6 at all.
      int[] array = obj.scores;
      if (array != null)
      {
        int[] array2 = array;
        for (int i = 0; i < array2.Length; i++)
        {
          int num4 = array2[i];
          ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
          ProtoWriter.WriteInt32(num4, writer);
        }
      }

      // cardsPlayed, roundsPlayed, rank and userId follow the scores in field order 7 to 10, each
      // as an unconditional varint.
      int num5 = obj.cardsPlayed;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num5, writer);
      int num6 = obj.roundsPlayed;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num6, writer);
      int num7 = obj.rank;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num7, writer);
      int num8 = obj.userId;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num8, writer);
    }
  }
}
