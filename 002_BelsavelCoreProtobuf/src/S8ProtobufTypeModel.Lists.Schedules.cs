/*
 * Serializes and deserializes list and keyed-schedule message types with protobuf-net. Each type
 * gets its own static Read and Write overload on the custom TypeModel. Each Read loops over field
 * headers until the reader reports none left. It creates the message on first need, registers it
 * with NoteObject, collects repeated fields into a List and then an array, and skips unknown
 * fields. Each Write checks the exact runtime type, then writes each int, or each non-null nested
 * item, under its own field header. Nested items go through the matching Read or Write overload,
 * wrapped in sub-item tokens.
 */
namespace Belsavel.Core.Protobuf {

    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;


    public sealed partial class S8ProtobufTypeModel:TypeModel {
        /// <summary>
        /// Reads one UserGameCurrencyListMessage body; a null message argument means a new instance
        /// is created. The result is never null. Field 1 holds repeated length-delimited
        /// GameCurrencyAmountMessage items, and every other field number is skipped.
        /// </summary>
        private static Belsavel.Currency.UserGameCurrencyListMessage Read(Belsavel.Currency.UserGameCurrencyListMessage message, ProtoReader reader) {

            int num;
            // ReadFieldHeader yields 0 once the current message or sub-item is exhausted, so the
            // loop ends at the end of this message's bytes rather than at the end of the whole
            // stream.
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Currency.UserGameCurrencyListMessage();
                        // NoteObject registers the fresh instance with the reader as soon as it
                        // exists, before any nested item is read. Every branch that creates the
                        // message repeats this pair of calls so the registration is never skipped.
                        ProtoReader.NoteObject( message, reader );
                    }
                    // Unknown field numbers are consumed and dropped whatever their wire type, so
                    // data with extra fields still loads.
                    reader.SkipField();
                } else {
                    if ((message == null)) {
                        message = new global::Belsavel.Currency.UserGameCurrencyListMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    
                    global::Belsavel.Currency.GameCurrencyAmountMessage[] values;
                    System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage>();
                    // The current field number is kept so the loop below keeps consuming headers
                    // only while they repeat this same field, i.e. one contiguous run of repeated
                    // elements.
                    int fieldNumber = reader.FieldNumber;
                    // do/while because the header of the first element was already consumed by
                    // ReadFieldHeader; TryReadFieldHeader advances only when the next header is
                    // for the same field and otherwise leaves it for the outer loop.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader so the nested
                        // Read stops at this element's end; EndSubItem must be called with the
                        // same token to restore the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Casting null selects the GameCurrencyAmountMessage overload and makes it
                        // build a new element.
                        global::Belsavel.Currency.GameCurrencyAmountMessage item = Read((global::Belsavel.Currency.GameCurrencyAmountMessage)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while(reader.TryReadFieldHeader(fieldNumber));
                    // Each contiguous run of field-1 headers builds a new array that is assigned
                    // over message.values. For example, items A,B, then some other field, then
                    // item C leave values as [C].
                    values = new Belsavel.Currency.GameCurrencyAmountMessage[ list.Count ];
                    list.CopyTo( values, 0 );
                    if( values != null )
                      message.values = values;
                }
            // Input with no fields at all still returns an empty, registered message instead of
            // null.
            if ((message == null)) {
                message = new global::Belsavel.Currency.UserGameCurrencyListMessage();
                ProtoReader.NoteObject( message, reader );
            }
            return message;
        }

        /// <summary>
        /// Writes a UserLootTrackingListMessage as repeated field 1. Only the exact type is
        /// accepted; a subclass instance makes ThrowUnexpectedSubtype throw before anything is
        /// written.
        /// </summary>
        private static void Write(Belsavel.Loot.UserLootTrackingListMessage message, ProtoWriter writer) {

            if ((message.GetType() != typeof(global::Belsavel.Loot.UserLootTrackingListMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.UserLootTrackingListMessage), message.GetType());

            global::Belsavel.Loot.UserLootTrackingMessage[] values = message.values;

            // A null array writes nothing. A null element is skipped without a placeholder, so [A,
            // null, B] reads back as [A, B].
            if (values != null)
              foreach( global::Belsavel.Loot.UserLootTrackingMessage item in values)
            {
                if( item != null )
                {
                    // WireType.String marks the item as length-delimited. StartSubItem and
                    // EndSubItem bracket the nested Write so the item's bytes get their length
                    // prefix, and the two calls must stay paired.
                    ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Overload resolution on the static type of item selects the
                    // UserLootTrackingMessage Write.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }

        /// <summary>
        /// Reads a UserLootTrackingListMessage with the same pattern as the currency list above.
        /// Field 1 holds nested UserLootTrackingMessage items, other fields are skipped, and the
        /// result is never null.
        /// </summary>
        private static global::Belsavel.Loot.UserLootTrackingListMessage Read(Belsavel.Loot.UserLootTrackingListMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Loot.UserLootTrackingListMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    reader.SkipField();
                } else {
                        if ((message == null)) {
                            message = new global::Belsavel.Loot.UserLootTrackingListMessage();
                            ProtoReader.NoteObject( message, reader );
                        }
                    
                    global::Belsavel.Loot.UserLootTrackingMessage[] values;
                    System.Collections.Generic.List<global::Belsavel.Loot.UserLootTrackingMessage> list = new System.Collections.Generic.List<global::Belsavel.Loot.UserLootTrackingMessage>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::Belsavel.Loot.UserLootTrackingMessage item = Read((global::Belsavel.Loot.UserLootTrackingMessage)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // Elements are added in wire order, so the array keeps the order in which
                        // items were written.
                        list.Add(item);
                    }while(reader.TryReadFieldHeader(fieldNumber));
                    values = new Belsavel.Loot.UserLootTrackingMessage[ list.Count ];
                    list.CopyTo( values, 0 );
                    if( values != null )
                      message.values = values;
                }
            if ((message == null)) {
                message = new global::Belsavel.Loot.UserLootTrackingListMessage();
                ProtoReader.NoteObject( message, reader );
            }
            return message;
        }

        /// <summary>
        /// Writes a DailyBonusScheduleMessage as two repeated int fields: keys in field 1, then
        /// values in field 2. BeforeProtbufSerialize runs first, even ahead of the subtype check,
        /// so whatever it leaves in keys and values is what gets written.
        /// </summary>
        private static void Write(Belsavel.Game.DailyBonusScheduleMessage message, ProtoWriter writer) {

            message.BeforeProtbufSerialize();

            if ((message.GetType() != typeof(global::Belsavel.Game.DailyBonusScheduleMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.DailyBonusScheduleMessage), message.GetType());

            // Ints are written unpacked, one varint header per element. Keys [3, 5] become bytes
            // 08 03 08 05, and values use header byte 10 for field 2 with varint wire type.
            int[] keys = message.keys;

            if (keys != null)
                foreach (int num in keys)
                {
                    ProtoWriter.WriteFieldHeader( 1, WireType.Variant, writer );
                    ProtoWriter.WriteInt32( num, writer );
                }


            int[] values = message.values;

            if (values != null)
                foreach(int num in values)
                {
                    ProtoWriter.WriteFieldHeader( 2, WireType.Variant, writer );
                    ProtoWriter.WriteInt32( num, writer );
                }

        }

        /// <summary>
        /// Reads a DailyBonusScheduleMessage. Field 1 fills keys, field 2 fills values, and other
        /// fields are skipped. After the loop, AfterProtobufDeserialize runs on the finished
        /// message, including the empty one made for input with no fields.
        /// </summary>
        private static Belsavel.Game.DailyBonusScheduleMessage Read(Belsavel.Game.DailyBonusScheduleMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.DailyBonusScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    // Within the non-1 branch, only field 2 is read and any other number is
                    // skipped.
                    if( num != 2 )
                      reader.SkipField();
                    else
                    {
                      if( message == null ){
                        message = new global::Belsavel.Game.DailyBonusScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                      }


                        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                        // Both int encodings are accepted. The unpacked form, one varint per
                        // header, is what Write emits. The packed form is a single
                        // length-delimited block; values [4, 9] packed arrive as 12 02 04 09.
                        if( reader.WireType != WireType.String ) {
                            int fieldNumber = reader.FieldNumber;
                            do{
                                // Unpacked: each repetition of the field header carries one
                                // varint, read until a different header follows.
                                list.Add(reader.ReadInt32());
                            }while(reader.TryReadFieldHeader( fieldNumber ));
                        } else {    
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Packed: HasSubValue reports whether bytes remain inside the
                            // length-delimited block, so every varint up to the block's end is
                            // added.
                            while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                              list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }

                        int[] values2;
                        values2 = new int[ list.Count ];
                        list.CopyTo( values2, 0 );
                        // As with message lists, a later run of field-2 values replaces the
                        // earlier array rather than appending to it.
                        if( values2 != null )
                          message.values = values2;
                    }
                } else {

                    if( message == null ) {
                        message = new global::Belsavel.Game.DailyBonusScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    int[] values;

                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Keys use the same dual-encoding reader as values. A packed block with length
                    // 0 gives an empty keys array, not null.
                    if( reader.WireType != WireType.String ) {
                        int fieldNumber = reader.FieldNumber;
                        do{
                            list.Add(reader.ReadInt32());
                        }while(reader.TryReadFieldHeader( fieldNumber ));
                    } else {    
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                          list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }

                    values = new int[ list.Count ];
                    list.CopyTo( values, 0 );
                    if( values != null )
                      message.keys = values;
                }
            if ((message == null)) {
                message = new global::Belsavel.Game.DailyBonusScheduleMessage();
                ProtoReader.NoteObject( message, reader );
            }

            // AfterProtobufDeserialize sees keys and values only after every field has been read,
            // whatever order the fields arrived in.
            message.AfterProtobufDeserialize();


            return message;
        }

        /// <summary>
        /// Writes a TournamentCostScheduleMessage: int keys as unpacked field 1, then
        /// GameCurrencyAmountGroupMessage values as length-delimited field 2 items. The
        /// before-serialize hook runs first.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.TournamentCostScheduleMessage message, ProtoWriter writer) {

            message.BeforeProtbufSerialize();

            if ((message.GetType() != typeof(global::Belsavel.Game.Tournament.TournamentCostScheduleMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentCostScheduleMessage), message.GetType());

            int[] keys = message.keys;

            if (keys != null)
              foreach(int num in keys)
              {
                    ProtoWriter.WriteFieldHeader( 1, WireType.Variant, writer );
                    ProtoWriter.WriteInt32( num, writer );
              }

            global::Belsavel.Currency.GameCurrencyAmountGroupMessage[] values2 = message.values;

            // Null value items are skipped here while every key is written, so the element counts
            // of keys and values on the wire follow only the non-null items.
            if (values2 != null)
              foreach( global::Belsavel.Currency.GameCurrencyAmountGroupMessage item in values2 )
            {
                if( item != null )
                {
                    ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Dispatches to the GameCurrencyAmountGroupMessage Write overload inside this
                    // item's sub-item bracket.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }

        /// <summary>
        /// Reads a TournamentCostScheduleMessage. Field 2 gathers nested
        /// GameCurrencyAmountGroupMessage items, field 1 gathers int keys in packed or unpacked
        /// form, and AfterProtobufDeserialize runs before returning.
        /// </summary>
        private static Belsavel.Game.Tournament.TournamentCostScheduleMessage Read(Belsavel.Game.Tournament.TournamentCostScheduleMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if (message==null) {
                        message = new global::Belsavel.Game.Tournament.TournamentCostScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    if( num != 2 )
                      reader.SkipField();
                    else
                    {

                      if( message==null ){
                        message = new global::Belsavel.Game.Tournament.TournamentCostScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                      }

                      global::Belsavel.Currency.GameCurrencyAmountGroupMessage[] values;
                      System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountGroupMessage> list = new System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountGroupMessage>();
                      int fieldNumber = reader.FieldNumber;
                      do
                      {
                          SubItemToken token = ProtoReader.StartSubItem(reader);
                          // Each nested group is read into a new instance bounded by its own
                          // length prefix.
                          global::Belsavel.Currency.GameCurrencyAmountGroupMessage item = Read((global::Belsavel.Currency.GameCurrencyAmountGroupMessage)null, reader);
                          ProtoReader.EndSubItem(token, reader);
                          list.Add(item);
                      }while(reader.TryReadFieldHeader(fieldNumber));
                      values = new Belsavel.Currency.GameCurrencyAmountGroupMessage[ list.Count ];
                      list.CopyTo( values, 0 );
                      if( values != null )
                        message.values = values;
                    }
                } else {
                    if (message == null) {
                        message = new global::Belsavel.Game.Tournament.TournamentCostScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    
                    int[] values2;
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A key header with any wire type other than String is read as one varint per
                    // header.
                    if( reader.WireType != WireType.String ) {
                        int fieldNumber = reader.FieldNumber;
                        do{
                            list.Add(reader.ReadInt32());
                        }while(reader.TryReadFieldHeader( fieldNumber ));
                    } else {    
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                          list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }

                    values2 = new int[ list.Count ];
                    list.CopyTo( values2, 0 );
                    if( values2 != null )
                      message.keys = values2;
                }
            if ((message == null)) {
                message = new global::Belsavel.Game.Tournament.TournamentCostScheduleMessage();
                ProtoReader.NoteObject( message, reader );
            }

            // The after-deserialize hook runs exactly once per Read call, after the last field.
            message.AfterProtobufDeserialize();

            return message;
        }

        /// <summary>
        /// Writes a TournamentRewardScheduleMessage: unpacked int keys in field 1, then non-null
        /// AppRewardMessage values as length-delimited field 2 items, after BeforeProtbufSerialize.
        /// </summary>
        private static void Write(Belsavel.Game.Tournament.TournamentRewardScheduleMessage message, ProtoWriter writer) {

            message.BeforeProtbufSerialize();

            if ((message.GetType() != typeof(global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage), message.GetType());

            int[] keys = message.keys;

            if (keys != null)
              foreach( int num in keys )
              {
                  ProtoWriter.WriteFieldHeader( 1, WireType.Variant, writer );
                  ProtoWriter.WriteInt32( num, writer );
              }

            global::Belsavel.Game.Rewards.AppRewardMessage[] values2 = message.values;

            if (values2 != null)
              foreach( global::Belsavel.Game.Rewards.AppRewardMessage item in values2 )
            {
                if( item != null )
                {
                    ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Dispatches to the AppRewardMessage Write overload.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }

        /// <summary>
        /// Reads a TournamentRewardScheduleMessage. Field 1 is int keys in either encoding, field 2
        /// is nested AppRewardMessage items, and AfterProtobufDeserialize runs last.
        /// </summary>
        private static Belsavel.Game.Tournament.TournamentRewardScheduleMessage Read(Belsavel.Game.Tournament.TournamentRewardScheduleMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    if( num != 2 )
                      reader.SkipField();
                    else
                    {

                      if( message == null ) {
                        message = new global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                      }

                      global::Belsavel.Game.Rewards.AppRewardMessage[] values;
                      System.Collections.Generic.List<global::Belsavel.Game.Rewards.AppRewardMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Rewards.AppRewardMessage>();
                      int fieldNumber = reader.FieldNumber;
                      do
                      {
                          SubItemToken token = ProtoReader.StartSubItem(reader);
                          // Casting null picks the AppRewardMessage Read overload and forces a new
                          // element.
                          global::Belsavel.Game.Rewards.AppRewardMessage item = Read((global::Belsavel.Game.Rewards.AppRewardMessage)null, reader);
                          ProtoReader.EndSubItem(token, reader);
                          list.Add(item);
                      }while(reader.TryReadFieldHeader(fieldNumber));
                      values = new Belsavel.Game.Rewards.AppRewardMessage[ list.Count ];
                      list.CopyTo( values, 0 );
                      if( values != null )
                        message.values = values;
                    }
                } else {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    int[] values2;
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed and unpacked keys are both accepted here, the same way as in the
                    // other schedule readers.
                    if( reader.WireType != WireType.String ) {
                        int fieldNumber = reader.FieldNumber;
                        do{
                            list.Add(reader.ReadInt32());
                        }while(reader.TryReadFieldHeader( fieldNumber ));
                    } else {    
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                          list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }

                    values2 = new int[ list.Count ];
                    list.CopyTo( values2, 0 );
                    if( values2 != null )
                      message.keys = values2;
                }
            if ((message == null)) {
                message = new global::Belsavel.Game.Tournament.TournamentRewardScheduleMessage();
                ProtoReader.NoteObject( message, reader );
            }

            message.AfterProtobufDeserialize();


            return message;
        }

        /// <summary>
        /// Writes a PowerUpBehaviourPerLevelDictionaryMessage: int keys as unpacked field 1, then
        /// non-null PowerUpBehaviourMessage values as length-delimited field 2.
        /// BeforeProtbufSerialize runs before the arrays are read.
        /// </summary>
        private static void Write(Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage message, ProtoWriter writer) {

            message.BeforeProtbufSerialize();

            if ((message.GetType() != typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage), message.GetType());

            int[] keys = message.keys;

            if (keys != null)
              foreach( int num in keys )
              {
                  ProtoWriter.WriteFieldHeader( 1, WireType.Variant, writer );
                  ProtoWriter.WriteInt32( num, writer );
              }

            global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage[] values2 = message.values;

            if (values2 != null)
              foreach(global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage item in values2 )
            {
                if( item != null )
                {
                    ProtoWriter.WriteFieldHeader( 2, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Dispatches to the PowerUpBehaviourMessage Write overload within this item's
                    // length-delimited bracket.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }

        /// <summary>
        /// Reads a PowerUpBehaviourPerLevelDictionaryMessage. Field 1 fills keys from packed or
        /// unpacked ints, field 2 fills values with nested PowerUpBehaviourMessage items, other
        /// fields are skipped, and AfterProtobufDeserialize runs last.
        /// </summary>
        private static Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage Read(Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage();
                        ProtoReader.NoteObject( message, reader );
                    }

                    if( num != 2 )
                      reader.SkipField();
                    else
                    {

                      if ((message == null)) {
                        message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage();
                        ProtoReader.NoteObject( message, reader );
                      }

                      global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage[] values;
                      System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage>();
                      int fieldNumber = reader.FieldNumber;
                      do
                      {
                          SubItemToken token = ProtoReader.StartSubItem(reader);
                          // Each PowerUpBehaviourMessage is read by its own overload, bounded by
                          // the sub-item length prefix.
                          global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage item = Read((global::Belsavel.Game.PowerUps.PowerUpBehaviourMessage)null, reader);
                          ProtoReader.EndSubItem(token, reader);
                          list.Add(item);
                      }while(reader.TryReadFieldHeader(fieldNumber));
                        values = new Belsavel.Game.PowerUps.PowerUpBehaviourMessage[ list.Count ];
                      list.CopyTo( values, 0 );
                      if( values != null )
                        message.values = values;
                    }
                } else {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    
                    int[] values2;
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // For example, keys sent unpacked as 08 01 08 02 give keys [1, 2]; the same
                    // keys packed as 0A 02 01 02 give the same array.
                    if( reader.WireType != WireType.String ) {
                        int fieldNumber = reader.FieldNumber;
                        do{
                            list.Add(reader.ReadInt32());
                        }while(reader.TryReadFieldHeader( fieldNumber ));
                    } else {    
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                          list.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }

                    values2 = new int[ list.Count ];
                    list.CopyTo( values2, 0 );
                    if( values2 != null )
                      message.keys = values2;
                }
            if ((message == null))  {
                message = new global::Belsavel.Game.PowerUps.PowerUpBehaviourPerLevelDictionaryMessage();
                ProtoReader.NoteObject( message, reader );
            }

            // The after-deserialize hook sees the arrays built above, or null for any field that
            // never appeared.
            message.AfterProtobufDeserialize();

            return message;
        }

        /// <summary>
        /// Writes an AppFriendProfileListMessage as repeated field 1 of nested
        /// AppFriendProfileMessage items. There is no serialize hook, and a subclass instance makes
        /// it throw.
        /// </summary>
        private static void Write(Belsavel.Game.Social.Message.AppFriendProfileListMessage message, ProtoWriter writer) {


            if ((message.GetType() != typeof(global::Belsavel.Game.Social.Message.AppFriendProfileListMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Social.Message.AppFriendProfileListMessage), message.GetType());

            global::Belsavel.Game.Social.Message.AppFriendProfileMessage[] values = message.values;

            if (values != null)
              foreach( global::Belsavel.Game.Social.Message.AppFriendProfileMessage item in values)
            {
                if( item != null )
                {
                    ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Dispatches to the AppFriendProfileMessage Write overload.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }

        /// <summary>
        /// Reads an AppFriendProfileListMessage. Field 1 items become the values array, other
        /// fields are skipped, and a non-null message is returned even for empty input.
        /// </summary>
        private static Belsavel.Game.Social.Message.AppFriendProfileListMessage Read(Belsavel.Game.Social.Message.AppFriendProfileListMessage message, ProtoReader reader) {

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                if (num != 1) {
                    if ((message == null)) {
                        message = new global::Belsavel.Game.Social.Message.AppFriendProfileListMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    reader.SkipField();
                } else {
                    if( message == null ) {
                        message = new global::Belsavel.Game.Social.Message.AppFriendProfileListMessage();
                        ProtoReader.NoteObject( message, reader );
                    }
                    
                    global::Belsavel.Game.Social.Message.AppFriendProfileMessage[] values;
                    System.Collections.Generic.List<global::Belsavel.Game.Social.Message.AppFriendProfileMessage> list = new System.Collections.Generic.List<global::Belsavel.Game.Social.Message.AppFriendProfileMessage>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Casting null selects the AppFriendProfileMessage Read overload.
                        global::Belsavel.Game.Social.Message.AppFriendProfileMessage item = Read((global::Belsavel.Game.Social.Message.AppFriendProfileMessage)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while(reader.TryReadFieldHeader(fieldNumber));
                        values = new Belsavel.Game.Social.Message.AppFriendProfileMessage[ list.Count ];
                    list.CopyTo( values, 0 );
                    if( values != null )
                      message.values = values;
                }
            if ((message == null)) {
                message = new global::Belsavel.Game.Social.Message.AppFriendProfileListMessage();
                ProtoReader.NoteObject( message, reader );
            }
            return message;
        }

        /// <summary>
        /// Writes an AppItemListMessage whose elements are Belsavel.Game.AppItemMessage. Each
        /// non-null element goes out as a length-delimited field 1, and a subclass of the list type
        /// makes it throw.
        /// </summary>
        private static void Write(global::Belsavel.Game.Items.AppItemListMessage message, ProtoWriter writer) {


            if ((message.GetType() != typeof(global::Belsavel.Game.Items.AppItemListMessage)))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.Items.AppItemListMessage), message.GetType());

            global::Belsavel.Game.AppItemMessage[] values = message.values;

            if (values != null)
              foreach( global::Belsavel.Game.AppItemMessage item in values )
              {
                if( item != null )
                {
                    ProtoWriter.WriteFieldHeader( 1, WireType.String, writer );
                    SubItemToken token = ProtoWriter.StartSubItem( item, writer );
                    // Overload resolution on the AppItemMessage static type picks that type's
                    // Write, wrapped in the sub-item bracket so its length prefix is filled in.
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }


        }
    }
}
