/*
 * Converts several game messages to and from the protobuf wire format using hand-written pairs of
 * static Write and Read methods on the shared type model. Each Write first rejects subclasses of
 * its type, then emits only the fields that are set, and calls the matching Write for each nested
 * message inside a length-prefixed sub-item. Each Read loops over field headers until the current
 * message or sub-item ends, creates its target on the first field, and merges into an instance it
 * was given. Repeated fields are appended to what the target already holds. Unknown field numbers
 * are skipped, so newer senders do not break these readers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf
{
  public sealed partial class S8ProtobufTypeModel : TypeModel
  {
    /// <summary>
    /// Emits field 1 once per leaderboard entry and field 2 for the user's own entry, each as an
    /// embedded message. Fields that are null are left out of the output entirely.
    /// </summary>
    private static void Write(global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage value, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact declared type is accepted; a subclass instance makes ThrowUnexpectedSubtype
      // throw instead of writing a payload that leaves out the subclass's extra data.
      if ((object)((object)value).GetType() != (object)typeof(global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage), ((object)value).GetType());
      }
      // A null list and an empty list both produce no bytes, so a reader cannot tell them apart
      // and leaves its own list as it was.
      if (value.leaderboardInfo != null)
      {
        foreach (global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage entry in value.leaderboardInfo)
        {
          // Repeated embedded messages are never packed: every element gets its own field-1 header
          // with the length-delimited wire type, and the reader gathers them back into one list.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          // StartSubItem reserves space for the length prefix and EndSubItem fills it in once the
          // nested Write has finished, so the two calls must always be paired around exactly one
          // nested write.
          global::ProtoBuf.SubItemToken entryToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)entry, writer);
          S8ProtobufTypeModel.Write(entry, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(entryToken, writer);
        }
      }
      if (value.userLeaderboardInfo != null)
      {
        global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage userInfo = value.userLeaderboardInfo;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken userToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)userInfo, writer);
        S8ProtobufTypeModel.Write(userInfo, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(userToken, writer);
      }
    }
    /// <summary>
    /// Fills value, or a new instance if value is null, by reading field headers until
    /// ReadFieldHeader returns 0, which marks the end of the current message or enclosing sub-item.
    /// Field 1 adds entries to the leaderboard list and field 2 merges into the user entry; any
    /// other field number is skipped.
    /// </summary>
    private static global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage Read(global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage value, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
        case 1:
          // The instance is created only when the first field arrives, and it is registered with
          // NoteObject before any nested data is read. The same block repeats in every case so
          // that whichever field comes first creates it.
          if ((object)value == null)
          {
            global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage created = new global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
          }
          // list keeps the original reference so the code can tell later whether a new list had to
          // be made; an existing list is appended to in place.
          List<global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage> leaderboardInfo = value.leaderboardInfo;
          List<global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage> list = leaderboardInfo;
          if (leaderboardInfo == null)
          {
            leaderboardInfo = new List<global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage>();
          }
          // The current field number is saved so that TryReadFieldHeader consumes the following
          // header only if it is the same field, which lets a run of consecutive elements be read
          // in one loop.
          int fieldNumber = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each element is read into a fresh object (null argument), so entries never merge
            // into one another.
            global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage item = S8ProtobufTypeModel.Read((global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage)null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            leaderboardInfo.Add(item);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          // obj is non-null only when a new list was created. For example, if
          // value.leaderboardInfo was null and two entries arrive, a new list of 2 is assigned; if
          // it already held 3, the same list now holds 5 and no assignment is needed.
          object obj = (object)list == (object)leaderboardInfo ? null : leaderboardInfo;
          if (obj != null)
          {
            value.leaderboardInfo = (List<global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage>)obj;
          }
          continue;
        case 2:
          if ((object)value == null)
          {
            global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage created = new global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
          }
          // The current user entry is passed to the nested Read, so a repeated field 2 is given
          // the existing object to fill rather than always starting from nothing.
          global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage leaderboardMessage1 = value.userLeaderboardInfo;
          global::ProtoBuf.SubItemToken userToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage leaderboardMessage2 = S8ProtobufTypeModel.Read(leaderboardMessage1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(userToken, reader);
          global::Belsavel.Game.Tournament.UserFlashTournamentLeaderboardMessage leaderboardMessage3 = leaderboardMessage2;
          // The field is replaced only when the nested Read returns an object; otherwise the
          // previous value stays.
          if (leaderboardMessage3 != null)
          {
            value.userLeaderboardInfo = leaderboardMessage3;
            continue;
          }
          continue;
        // Unknown field numbers are skipped so data from a newer schema can still be read. The
        // instance is still created, so a message holding only unknown fields still yields an
        // object.
        default:
          if ((object)value == null)
          {
            global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage created = new global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            value = created;
          }
          // SkipField moves past the field's payload according to its wire type, keeping the
          // reader aligned on the next header.
          reader.SkipField();
          continue;
        }
      }
      // An empty message (zero fields) still returns a new registered instance rather than null.
      if ((object)value == null)
      {
        global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage created = new global::Belsavel.Game.Tournament.FlashTournamentLeaderboardMessage();
        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes the embedded notice as field 1 and the header and background strings as fields 2 and
    /// 3, all length-delimited. Each null field is left out.
    /// </summary>
    private static void Write(global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage value, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object)((object)value).GetType() != (object)typeof(global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage), ((object)value).GetType());
      }
      if (value.displayNotice != null)
      {
        global::Belsavel.DisplayNotice.DisplayNoticeMessage message = value.displayNotice;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)message, writer);
        // The nested notice is written inside its own length-prefixed sub-item, the same way as
        // the other embedded messages in this file.
        S8ProtobufTypeModel.Write(message, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (value.header != null)
      {
        string str = value.header;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(str, writer);
      }
      if (value.background != null)
      {
        string str = value.background;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(str, writer);
      }
    }
    /// <summary>
    /// Reads a free power-up notice, merging field 1 into any existing embedded notice and
    /// overwriting the two string fields; a repeated string field keeps its last occurrence.
    /// </summary>
    private static global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage Read(global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage value, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
        case 1:
          if ((object)value == null)
          {
            global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage noticeMessage = new global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)noticeMessage, reader);
            value = noticeMessage;
          }
          // The existing notice is passed on so that the nested Read receives the current object.
          global::Belsavel.DisplayNotice.DisplayNoticeMessage message1 = value.displayNotice;
          global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.DisplayNotice.DisplayNoticeMessage message2 = S8ProtobufTypeModel.Read(message1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
          global::Belsavel.DisplayNotice.DisplayNoticeMessage message3 = message2;
          // Only a non-null result replaces the stored notice.
          if (message3 != null)
          {
            value.displayNotice = message3;
            continue;
          }
          continue;
        case 2:
          if ((object)value == null)
          {
            global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage noticeMessage1 = new global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)noticeMessage1, reader);
            value = noticeMessage1;
          }
          // The string is read from the length-delimited payload; it overwrites the stored header
          // only when it is non-null.
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            value.header = str1;
            continue;
          }
          continue;
        case 3:
          if ((object)value == null)
          {
            global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage noticeMessage1 = new global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)noticeMessage1, reader);
            value = noticeMessage1;
          }
          // Same handling as field 2, but for the background string in field 3.
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            value.background = str2;
            continue;
          }
          continue;
        default:
          if ((object)value == null)
          {
            global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage noticeMessage1 = new global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)noticeMessage1, reader);
            value = noticeMessage1;
          }
          // Unknown fields are skipped so that a newer sender can add fields without breaking this
          // reader.
          reader.SkipField();
          continue;
        }
      }
      // A notice with no fields at all still yields an empty instance.
      if ((object)value == null)
      {
        global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage noticeMessage1 = new global::Belsavel.Game.DisplayNotice.FreePowerUpNoticeMessage();
        global::ProtoBuf.ProtoReader.NoteObject((object)noticeMessage1, reader);
        value = noticeMessage1;
      }
      return value;
    }
    /// <summary>
    /// Writes the card's numbers as field 1 and its special-tile distributions as field 2. Numbers
    /// are written unpacked, one Variant header per value; for example numbers {5, 12} become
    /// header(1), 5, header(1), 12.
    /// </summary>
    private static void Write(global::Belsavel.Game.GameCardMessage value, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object)((object)value).GetType() != (object)typeof(global::Belsavel.Game.GameCardMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.GameCardMessage), ((object)value).GetType());
      }
      // A null numbers array writes nothing; unlike the message lists below, int elements cannot
      // be null, so no per-element check is needed.
      if (value.numbers != null)
      {
        foreach (int num in value.numbers)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
      }
      if (value.specialTileDistributionList != null)
      {
        foreach (global::Belsavel.Game.Bingo.SpecialTileDistributionMessage distributionMessage in value.specialTileDistributionList)
        {
          // Null elements are skipped, so a list of 3 with one null entry is read back as 2
          // elements and the index positions shift.
          if (distributionMessage != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)distributionMessage, writer);
            S8ProtobufTypeModel.Write(distributionMessage, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
    }
    /// <summary>
    /// Reads a card, appending incoming numbers and tile distributions to any arrays the target
    /// already holds instead of replacing them.
    /// </summary>
    private static global::Belsavel.Game.GameCardMessage Read(global::Belsavel.Game.GameCardMessage value, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
        case 1:
          if ((object)value == null)
          {
            global::Belsavel.Game.GameCardMessage gameCardMessage = new global::Belsavel.Game.GameCardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameCardMessage, reader);
            value = gameCardMessage;
          }
          // The old array is kept so the new values can be added after it; the merge happens
          // below.
          int[] array1 = value.numbers;
          List<int> intList1 = new List<int>();
          // Both encodings of a repeated int are accepted. A Variant wire type means unpacked
          // values, read one by one while the next header has the same field number; the
          // length-delimited wire type means a packed block, read until HasSubValue reports no
          // bytes left in it.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              intList1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
              intList1.Add(reader.ReadInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          // The length of the existing array, with null counting as 0.
          int length1;
          if (array1 == null)
            length1 = 0;
          else
            length1 = array1.Length;
          int num1 = length1;
          // The result array is sized to hold the old and new values. For example, an existing {3,
          // 7} plus incoming {9, 1, 4} gives length 2 + 3 = 5: the old values go to indices 0 and
          // 1 and the new ones to indices 2 to 4.
          int[] array2 = new int[num1 + intList1.Count];
          // Copying is skipped when there was no existing array (length 0), which also avoids
          // calling CopyTo on null.
          if (num1 != 0)
            array1.CopyTo((Array)array2, 0);
          intList1.CopyTo(array2, num1);
          int[] array3 = array2;
          int[] array4 = array3;
          if (array3 != null)
          {
            value.numbers = array4;
            continue;
          }
          continue;
        case 2:
          if ((object)value == null)
          {
            global::Belsavel.Game.GameCardMessage gameCardMessage = new global::Belsavel.Game.GameCardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameCardMessage, reader);
            value = gameCardMessage;
          }
          // Tile distributions follow the same append rule as numbers, but they are always
          // unpacked embedded messages, so there is no packed branch.
          global::Belsavel.Game.Bingo.SpecialTileDistributionMessage[] existingTiles = value.specialTileDistributionList;
          List<global::Belsavel.Game.Bingo.SpecialTileDistributionMessage> distributionMessageList = new List<global::Belsavel.Game.Bingo.SpecialTileDistributionMessage>();
          int fieldNumber1 = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each distribution is read into a fresh object inside its own sub-item.
            global::Belsavel.Game.Bingo.SpecialTileDistributionMessage distributionMessage = S8ProtobufTypeModel.Read((global::Belsavel.Game.Bingo.SpecialTileDistributionMessage)null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            distributionMessageList.Add(distributionMessage);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
          int length2;
          if (existingTiles == null)
            length2 = 0;
          else
            length2 = existingTiles.Length;
          int num2 = length2;
          // Same merge arithmetic as above: an existing array of n items followed by m new ones
          // gives an array of n + m, with the new items starting at index n.
          global::Belsavel.Game.Bingo.SpecialTileDistributionMessage[] distributionMessageArray = new global::Belsavel.Game.Bingo.SpecialTileDistributionMessage[num2 + distributionMessageList.Count];
          if (num2 != 0)
            existingTiles.CopyTo((Array)distributionMessageArray, 0);
          distributionMessageList.CopyTo(distributionMessageArray, num2);
          if (distributionMessageArray != null)
          {
            value.specialTileDistributionList = distributionMessageArray;
            continue;
          }
          continue;
        default:
          if ((object)value == null)
          {
            global::Belsavel.Game.GameCardMessage gameCardMessage = new global::Belsavel.Game.GameCardMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameCardMessage, reader);
            value = gameCardMessage;
          }
          // Unknown fields are skipped here as in the other readers.
          reader.SkipField();
          continue;
        }
      }
      // An empty card message returns a new instance, so callers never receive null from this
      // method.
      if ((object)value == null)
      {
        global::Belsavel.Game.GameCardMessage gameCardMessage = new global::Belsavel.Game.GameCardMessage();
        global::ProtoBuf.ProtoReader.NoteObject((object)gameCardMessage, reader);
        value = gameCardMessage;
      }
      return value;
    }
    /// <summary>
    /// Writes the bingo game data: cards (1), ball train (2), simulated players (3), wait time (4),
    /// tile overrides (5), chest payouts (6) and collection rewards (7), in that order. Reference
    /// fields are written only when they are non-null.
    /// </summary>
    private static void Write(global::Belsavel.Game.Bingo.GameDataMessage value, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object)((object)value).GetType() != (object)typeof(global::Belsavel.Game.Bingo.GameDataMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.GameDataMessage), ((object)value).GetType());
      }
      if (value.cards != null)
      {
        foreach (global::Belsavel.Game.GameCardMessage message in value.cards)
        {
          // Null cards are skipped, so they do not survive a round trip.
          if (message != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)message, writer);
            S8ProtobufTypeModel.Write(message, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      if (value.ballTrain != null)
      {
        // Ball-train values are written unpacked as Variant, one header per value, just like card
        // numbers.
        foreach (int num in value.ballTrain)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
      }
      if (value.simulatedPlayersInformation != null)
      {
        global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage playersInformationMessage = value.simulatedPlayersInformation;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)playersInformationMessage, writer);
        S8ProtobufTypeModel.Write(playersInformationMessage, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // waitTime is a value type, so it is written unconditionally, even when it is 0, as a 4-byte
      // little-endian float under the Fixed32 wire type.
      float num1 = value.waitTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
      global::ProtoBuf.ProtoWriter.WriteSingle(num1, writer);
      if (value.specialTileOverrideList != null)
      {
        global::Belsavel.Game.Bingo.SpecialTileListMessage tileListMessage = value.specialTileOverrideList;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tileListMessage, writer);
        S8ProtobufTypeModel.Write(tileListMessage, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      if (value.mysteryChestPayoutList != null)
      {
        global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage chestPayoutListMessage = value.mysteryChestPayoutList;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)chestPayoutListMessage, writer);
        S8ProtobufTypeModel.Write(chestPayoutListMessage, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // An early return rather than an if block; it ends the method when there are no collection
      // rewards to write.
      if (value.collectionRewards == null)
        return;
      global::Belsavel.Game.Collectibles.CollectionRewardListMessage rewardListMessage = value.collectionRewards;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)rewardListMessage, writer);
      S8ProtobufTypeModel.Write(rewardListMessage, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
    }
    /// <summary>
    /// Reads game data field by field. Repeated fields 1 and 2 append to existing arrays, field 4
    /// overwrites the wait time, and fields 3, 5, 6 and 7 merge into existing nested objects.
    /// </summary>
    private static global::Belsavel.Game.Bingo.GameDataMessage Read(global::Belsavel.Game.Bingo.GameDataMessage value, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
        case 1:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // Incoming cards are appended after any cards the target already holds.
          global::Belsavel.Game.GameCardMessage[] existingCards = value.cards;
          List<global::Belsavel.Game.GameCardMessage> gameCardMessageList = new List<global::Belsavel.Game.GameCardMessage>();
          int fieldNumber1 = reader.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each card is read fresh through the GameCardMessage Read above, which then appends
            // its own numbers and tiles to that new card only.
            global::Belsavel.Game.GameCardMessage gameCardMessage = S8ProtobufTypeModel.Read((global::Belsavel.Game.GameCardMessage)null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            gameCardMessageList.Add(gameCardMessage);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
          int length1;
          if (existingCards == null)
            length1 = 0;
          else
            length1 = existingCards.Length;
          int num1 = length1;
          // For example, 2 existing cards plus 1 incoming card give a new array of 3, with the
          // incoming card at index 2.
          global::Belsavel.Game.GameCardMessage[] gameCardMessageArray = new global::Belsavel.Game.GameCardMessage[num1 + gameCardMessageList.Count];
          if (num1 != 0)
            existingCards.CopyTo((Array)gameCardMessageArray, 0);
          gameCardMessageList.CopyTo(gameCardMessageArray, num1);
          if (gameCardMessageArray != null)
          {
            value.cards = gameCardMessageArray;
            continue;
          }
          continue;
        case 2:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // The ball train uses the same dual-encoding read and append logic as the card numbers,
          // so both packed and unpacked senders are understood.
          int[] array3 = value.ballTrain;
          List<int> intList1 = new List<int>();
          // Unpacked Variant values are read while the same field number repeats; a
          // length-delimited header means a packed run inside one sub-item.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
            {
              intList1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
              intList1.Add(reader.ReadInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          int length2;
          if (array3 == null)
            length2 = 0;
          else
            length2 = array3.Length;
          int num2 = length2;
          // The merged array has the old values first: for example, an existing train of 4 plus 2
          // incoming values gives 6, with the incoming values at indices 4 and 5.
          int[] array4 = new int[num2 + intList1.Count];
          if (num2 != 0)
            array3.CopyTo((Array)array4, 0);
          intList1.CopyTo(array4, num2);
          int[] array5 = array4;
          int[] array6 = array5;
          if (array5 != null)
          {
            value.ballTrain = array6;
            continue;
          }
          continue;
        case 3:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // The existing simulated-players object is handed to the nested Read, and the field is
          // replaced only if that Read returns an object.
          global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage playersInformationMessage1 = value.simulatedPlayersInformation;
          global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage playersInformationMessage2 = S8ProtobufTypeModel.Read(playersInformationMessage1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
          global::Belsavel.Game.Bingo.SimulatedPlayersInformationMessage playersInformationMessage3 = playersInformationMessage2;
          if (playersInformationMessage3 != null)
          {
            value.simulatedPlayersInformation = playersInformationMessage3;
            continue;
          }
          continue;
        case 4:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // The wait time is read as a 4-byte float and overwrites the previous value; if field 4
          // appears twice, the last one wins.
          float num3 = reader.ReadSingle();
          value.waitTime = num3;
          continue;
        case 5:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // Fields 5, 6 and 7 follow the same nested read pattern: pass the current object in,
          // then store the non-null result.
          global::Belsavel.Game.Bingo.SpecialTileListMessage tileListMessage1 = value.specialTileOverrideList;
          global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.Game.Bingo.SpecialTileListMessage tileListMessage2 = S8ProtobufTypeModel.Read(tileListMessage1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
          global::Belsavel.Game.Bingo.SpecialTileListMessage tileListMessage3 = tileListMessage2;
          if (tileListMessage3 != null)
          {
            value.specialTileOverrideList = tileListMessage3;
            continue;
          }
          continue;
        case 6:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage chestPayoutListMessage1 = value.mysteryChestPayoutList;
          global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage chestPayoutListMessage2 = S8ProtobufTypeModel.Read(chestPayoutListMessage1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
          global::Belsavel.Game.MysteryChest.MysteryChestPayoutListMessage chestPayoutListMessage3 = chestPayoutListMessage2;
          if (chestPayoutListMessage3 != null)
          {
            value.mysteryChestPayoutList = chestPayoutListMessage3;
            continue;
          }
          continue;
        case 7:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          global::Belsavel.Game.Collectibles.CollectionRewardListMessage rewardListMessage1 = value.collectionRewards;
          global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::Belsavel.Game.Collectibles.CollectionRewardListMessage rewardListMessage2 = S8ProtobufTypeModel.Read(rewardListMessage1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
          global::Belsavel.Game.Collectibles.CollectionRewardListMessage rewardListMessage3 = rewardListMessage2;
          if (rewardListMessage3 != null)
          {
            value.collectionRewards = rewardListMessage3;
            continue;
          }
          continue;
        default:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
            value = gameDataMessage;
          }
          // Unknown fields are skipped, keeping the reader aligned with the next header.
          reader.SkipField();
          continue;
        }
      }
      // A message with no fields still returns a fresh registered instance; waitTime then keeps
      // the value the constructor gives it.
      if ((object)value == null)
      {
        global::Belsavel.Game.Bingo.GameDataMessage gameDataMessage = new global::Belsavel.Game.Bingo.GameDataMessage();
        global::ProtoBuf.ProtoReader.NoteObject((object)gameDataMessage, reader);
        value = gameDataMessage;
      }
      return value;
    }
    /// <summary>
    /// Writes the title and subtitle keys as fields 1 and 2 and each content key as a repeated
    /// field 3, all as length-delimited strings.
    /// </summary>
    private static void Write(global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage value, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object)((object)value).GetType() != (object)typeof(global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage), ((object)value).GetType());
      }
      if (value.titleKey != null)
      {
        string str = value.titleKey;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(str, writer);
      }
      if (value.subtitleKey != null)
      {
        string str = value.subtitleKey;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(str, writer);
      }
      // A null contentKeys array ends the method here; any title and subtitle keys have already
      // been written.
      if (value.contentKeys == null)
        return;
      foreach (string str in value.contentKeys)
      {
        // Null content keys are skipped, so an array such as {"a", null, "b"} is read back as two
        // keys.
        if (str != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
      }
    }
    /// <summary>
    /// Reads display info, overwriting the title and subtitle keys and appending content keys to
    /// any existing array.
    /// </summary>
    private static global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage Read(global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage value, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
        case 1:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage infoMessage = new global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)infoMessage, reader);
            value = infoMessage;
          }
          // Only a non-null string replaces the stored title key; otherwise the previous value is
          // kept.
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            value.titleKey = str1;
            continue;
          }
          continue;
        case 2:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage infoMessage = new global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)infoMessage, reader);
            value = infoMessage;
          }
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            value.subtitleKey = str2;
            continue;
          }
          continue;
        case 3:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage infoMessage = new global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)infoMessage, reader);
            value = infoMessage;
          }
          // The existing keys are kept so that the incoming ones can be appended after them.
          string[] existingKeys = value.contentKeys;
          List<string> keyList = new List<string>();
          // Strings are always length-delimited and cannot be packed, so the keys are read one
          // header at a time while the field number stays 3.
          int fieldNumber = reader.FieldNumber;
          do
          {
            keyList.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          int length;
          if (existingKeys == null)
            length = 0;
          else
            length = existingKeys.Length;
          int num1 = length;
          // For example, 1 existing key plus 2 incoming keys gives an array of 3, with the new
          // keys at indices 1 and 2.
          string[] strArray1 = new string[num1 + keyList.Count];
          if (num1 != 0)
            existingKeys.CopyTo((Array)strArray1, 0);
          keyList.CopyTo(strArray1, num1);
          if (strArray1 != null)
          {
            value.contentKeys = strArray1;
            continue;
          }
          continue;
        default:
          if ((object)value == null)
          {
            global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage infoMessage = new global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object)infoMessage, reader);
            value = infoMessage;
          }
          // Unknown fields are skipped as in the other readers.
          reader.SkipField();
          continue;
        }
      }
      // An empty message yields a new instance whose keys are left as the constructor sets them.
      if ((object)value == null)
      {
        global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage infoMessage = new global::Belsavel.Game.Bingo.GameTypeDisplayInfoMessage();
        global::ProtoBuf.ProtoReader.NoteObject((object)infoMessage, reader);
        value = infoMessage;
      }
      return value;
    }
  }
}
