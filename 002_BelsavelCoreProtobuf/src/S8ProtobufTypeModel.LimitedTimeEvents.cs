/*
 * Serializes the limited-time event, global event and king-of-the-hill messages to and from the
 * protobuf wire format through the shared partial type model. Each Write emits its fields in
 * ascending field-number order. For a nested message it calls the matching Write overload inside
 * StartSubItem and EndSubItem, so the body is length-prefixed. Each Read drains field headers
 * until ReadFieldHeader returns zero and dispatches on the field number. Nested blocks recurse
 * into the matching Read overload, bounded by the reader's StartSubItem and EndSubItem. Overloads
 * are chosen by the static type of the member. No state is shared beyond the writer or reader
 * passed in, and no Read returns null.
 */
namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the LimitedTimeEvents, GlobalEvents and KingOfTheHill messages.</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes LimitedTimeEventMessage (fields 1 eventId, 2 eventType, 3 startTime, 4 endTime, 5
        /// minLevel, 6 almostExpiredThreshold). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type test refuses any subclass instance instead of writing only the six
            // fields listed here. obj must be non-null, because GetType is called on it before
            // anything is written.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage), obj.GetType()); }
            // A header is (number << 3) | wire type, one byte up to field 15: field 1 Variant is
            // 0x08 and field 6 Variant is 0x30. Values are plain varints, so an eventId of 300
            // becomes 0xAC 0x02. A negative int32 is sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventType, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.startTime, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.endTime, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.minLevel, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            // There is no presence check on any of the six scalars. A message with every value at
            // zero still costs two bytes per field, twelve bytes in all.
            ProtoBuf.ProtoWriter.WriteInt32(obj.almostExpiredThreshold, dest);
        }

        /// <summary>
        /// Reads LimitedTimeEventMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop stops when ReadFieldHeader returns zero. That happens at the end of the
            // stream or, for a nested read, at the block boundary set by the caller's
            // StartSubItem.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is built only once a field arrives and is registered through
                // NoteObject before its fields are assigned. A non-null obj passed in keeps every
                // value that no field in the payload overwrites.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // A field number seen twice keeps the last value read, as protobuf requires
                    // for scalars: eventId 5 followed by eventId 7 leaves 7.
                    obj.eventId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.eventType = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.startTime = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    obj.endTime = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    obj.minLevel = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    obj.almostExpiredThreshold = source.ReadInt32();
                    break;
                }
                default:
                    // SkipField consumes the field according to its wire type, so payloads
                    // carrying extra field numbers still parse and the extra data is dropped.
                    source.SkipField();
                    break;
                }
            }
            // A payload with no fields at all still returns a fresh registered instance, so the
            // return value is never null.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LimitedTimeEventProgressMessage (fields 1 eventId, 2 currentTaskId, 3
        /// lastEventDialogSeenTime, 4 eventDialogSeenFlag). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // This is the same exact-type guard as the other Write overloads: a derived instance
            // goes to ThrowUnexpectedSubtype before any byte is written.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.currentTaskId, dest);
            // lastEventDialogSeenTime is passed through WriteInt32 like the ids, so the reader
            // must use ReadInt32 for field 3 to match.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.lastEventDialogSeenTime, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // eventDialogSeenFlag is written as a whole varint with no masking. A flag of 1 costs
            // the header 0x20 plus one byte.
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventDialogSeenFlag, dest);
        }

        /// <summary>
        /// Reads LimitedTimeEventProgressMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Field headers are read one by one until zero comes back. The fields may arrive in
            // any order, because each is dispatched by its number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The object is created on the first header, so passing a non-null obj turns this
                // read into an update of that object.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.eventId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.currentTaskId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.lastEventDialogSeenTime = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    // The flag is stored exactly as read. Any bit layout is left to the code that
                    // uses the field.
                    obj.eventDialogSeenFlag = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // When no header was read and no obj was given, a new instance is created and
            // registered here, so the return value is never null.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LimitedTimeEventTaskMessage (fields 1 taskId, 2 taskType). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclass instances are rejected before anything is written, the same as for the
            // other event types.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage), obj.GetType()); }
            // With taskId 1 and taskType 2 the output is 08 01 10 02, four bytes. The two headers
            // are field 1 and field 2 with the Variant wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.taskId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.taskType, dest);
        }

        /// <summary>
        /// Reads LimitedTimeEventTaskMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The read loop ends at the end of the enclosing block, so trailing bytes of a parent
            // message are never consumed here.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // A fresh instance is registered with NoteObject before either field is assigned.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.taskId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    // taskType is read as an int32 to match the WriteInt32 in Write, so a value
                    // written there comes back unchanged.
                    obj.taskType = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A zero-field payload still produces a registered empty instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CollectEventCompletedRewardsMessage (fields 1 RequestMessage, 2 eventId). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Refuses subclass instances, and requires a non-null obj since GetType is called on
            // it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage), obj.GetType()); }
            // The nested request is written as one length-delimited block under header 0x0A.
            // StartSubItem opens the block, the RequestMessage overload fills it, and EndSubItem
            // stores its byte count. The token must go back to EndSubItem unchanged, and every
            // Start must be paired with its End.
            if (obj.RequestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, dest);
                // Overload resolution on the static type RequestMessage picks that type's Write,
                // not this one, so there is no recursion into this method.
                Write(obj.RequestMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // eventId is written whether or not RequestMessage was null, so the message is never
            // empty on the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
        }

        /// <summary>
        /// Reads CollectEventCompletedRewardsMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage Read(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields are taken until ReadFieldHeader gives zero at the block end, which the
            // enclosing reader set up.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes. EndSubItem expects the block to have been read to its end, and
                    // returns the reader to the outer message's limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current RequestMessage makes the nested Read merge into it. Two
                    // field-1 blocks therefore combine their fields instead of the second
                    // replacing the first.
                    global::Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The assignment is guarded, so a null result from the nested Read never
                    // clears a request already held.
                    if (value != null) { obj.RequestMessage = value; }
                    break;
                }
                case 2:
                {
                    obj.eventId = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // When the payload was empty a fresh instance is returned, with RequestMessage and
            // eventId left as the constructor sets them.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CollectEventCompletedRewardsResponseMessage (fields 1 eventId). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclass instances are refused before writing, as in every Write here.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage), obj.GetType()); }
            // eventId is the only field and is always written, so even an eventId of 0 costs two
            // bytes, 08 00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
        }

        /// <summary>
        /// Reads CollectEventCompletedRewardsResponseMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage Read(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop reads headers until zero is returned; the only field this type knows is 1.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // eventId is read as int32, matching the WriteInt32 above. When eventId
                    // appears more than once, the last occurrence wins.
                    obj.eventId = source.ReadInt32();
                    break;
                }
                default:
                    // Every field number other than 1 is passed over and its data dropped.
                    source.SkipField();
                    break;
                }
            }
            // An empty payload still returns a registered instance rather than null.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes EventStateFinishedChangeEventMessage (fields 1 ChangeEventMessage, 2 eventId, 3
        /// eventDialogSeenState). Scalars are always written, zeros included; null references are left
        /// out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check first; obj must be non-null because GetType is called on it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage), obj.GetType()); }
            // The nested ChangeEventMessage goes in a length-prefixed block under header 0x0A and
            // is left out when null. The two scalars after it are written either way.
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                // The ChangeEventMessage overload is chosen by static type. Its output lands
                // inside the block opened just above.
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // eventDialogSeenState is field 3 with header 0x18. A value of 0 is still written, as
            // 18 00.
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventDialogSeenState, dest);
        }

        /// <summary>
        /// Reads EventStateFinishedChangeEventMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage Read(global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields are read until the enclosing block or stream ends and ReadFieldHeader returns
            // zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field so a passed-in obj is kept and
                // updated in place.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // The block is bounded by StartSubItem and EndSubItem, so the nested Read
                    // cannot run past the change-event bytes into fields 2 and 3.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing ChangeEventMessage is handed to the nested Read as its merge
                    // target.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The value is only assigned when it is non-null, which keeps any change event
                    // already held.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                case 2:
                {
                    obj.eventId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    // eventDialogSeenState is read as int32 to match how Write emits it.
                    obj.eventDialogSeenState = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A payload with no fields still returns a fresh instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes EventTaskFinishedChangeEventMessage (fields 1 ChangeEventMessage, 2 eventId, 3
        /// taskIndex). Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Any subclass of EventTaskFinishedChangeEventMessage is refused before a byte is
            // written.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage), obj.GetType()); }
            // The change event is optional on the wire; eventId and taskIndex are written after it
            // in both cases.
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                // The overload is resolved from the static type ChangeEventMessage, writing inside
                // the length-prefixed block.
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.eventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // taskIndex is a plain int32 varint under header 0x18. An index of 2 encodes as 18 02.
            ProtoBuf.ProtoWriter.WriteInt32(obj.taskIndex, dest);
        }

        /// <summary>
        /// Reads EventTaskFinishedChangeEventMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage Read(global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Headers are consumed until zero marks the end of this message's bytes.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The first field triggers creation and NoteObject registration when no obj was
                // supplied.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // This nested read merges into any ChangeEventMessage already on obj, bounded
                    // by the sub-item token taken just before.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                case 2:
                {
                    obj.eventId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    // taskIndex comes back as written. When it appears twice, the later value
                    // replaces the earlier one.
                    obj.taskIndex = source.ReadInt32();
                    break;
                }
                default:
                    // Unknown field numbers are skipped by wire type, so their data does not reach
                    // obj.
                    source.SkipField();
                    break;
                }
            }
            // An empty payload still returns a registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventGetLeaderboardMessage (field 1 RequestMessage), left out when null.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Refuses a subclass instance, and needs obj non-null because GetType is called on it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage), obj.GetType()); }
            // RequestMessage is the only field. When it is null nothing at all is written, and the
            // message body is zero bytes long.
            if (obj.RequestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, dest);
                // The RequestMessage Write is picked by the member's static type and writes into
                // the length-prefixed block.
                Write(obj.RequestMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads GlobalEventGetLeaderboardMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop reads headers until ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // The reader limits the nested Read to the block's length prefix and expects
                    // that block to be used up by the time EndSubItem is called.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing request is passed as the merge target, so repeated field-1
                    // blocks combine.
                    global::Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.RequestMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A zero-length body, as produced when Write had a null RequestMessage, skips the loop
            // entirely and ends here with a fresh instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventLeaderboardMessage (fields 1 userList, 2 teamList). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type guard as in every Write overload; subclasses throw through
            // ThrowUnexpectedSubtype.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage), obj.GetType()); }
            // userList and teamList are separate length-prefixed blocks under headers 0x0A and
            // 0x12. Either may be missing without affecting the other.
            if (obj.userList != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.userList, dest);
                // The user-list overload is chosen by the static type of userList and writes
                // inside the block just opened.
                Write(obj.userList, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // When userList is null and teamList is not, the output holds only the field-2 block.
            if (obj.teamList != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.teamList, dest);
                Write(obj.teamList, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads GlobalEventLeaderboardMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields are dispatched by number, so the two lists may arrive in either order.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The message is created lazily on the first header and registered with
                // NoteObject.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // userList is merged into the instance already present, if any. Two field-1
                    // blocks end up combined by the nested Read.
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage value = Read(obj.userList, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.userList = value; }
                    break;
                }
                case 2:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // teamList follows the same bounded, merging read as userList, with its own
                    // Read overload for the team-list type.
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage value = Read(obj.teamList, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.teamList = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // With no fields read, a fresh instance is returned with both lists left as the
            // constructor sets them.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventLeaderboardTeamMessage (fields 1 teamId, 2 name, 3 teamColor, 4 points, 5
        /// ticker). Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclasses are rejected; obj must be non-null because GetType is called on it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // teamId is written first and always, so a team with teamId 0 still emits 08 00.
            ProtoBuf.ProtoWriter.WriteInt32(obj.teamId, dest);
            // Strings are length-delimited UTF-8 under a wire-type-2 header, 0x12 for field 2. A
            // null name writes nothing.
            if (obj.name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.name, dest);
            }
            // teamColor follows the same rule under header 0x1A and is left out when null.
            if (obj.teamColor != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.teamColor, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // points is a 64-bit varint: 1,000,000 encodes as C0 84 3D after the 0x20 header. A
            // negative value takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt64(obj.points, dest);
            if (obj.ticker != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                // ticker is written through the same overload as the leaderboard's userList. The
                // reader expects that type for field 5.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ticker, dest);
                Write(obj.ticker, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads GlobalEventLeaderboardTeamMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Headers are read until zero; numbers 1 to 5 are handled and everything else is
            // skipped.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field; a passed-in obj is updated instead.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.teamId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    string value = source.ReadString();
                    // The null test keeps the name already on obj rather than overwriting it with
                    // null.
                    if (value != null) { obj.name = value; }
                    break;
                }
                case 3:
                {
                    string value = source.ReadString();
                    // teamColor gets the same guarded assignment, so a merge target keeps its
                    // colour when the read yields null.
                    if (value != null) { obj.teamColor = value; }
                    break;
                }
                case 4:
                {
                    // ReadInt64 matches the WriteInt64 used for points, so values above the int32
                    // range survive the round trip.
                    obj.points = source.ReadInt64();
                    break;
                }
                case 5:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Field 5 is read with the user-list overload and merged into the ticker
                    // already held, bounded by the sub-item token.
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage value = Read(obj.ticker, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.ticker = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload returns a fresh registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventLeaderboardUserMessage (fields 1 userInfo, 2 points). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type guard; a subclass instance throws before writing.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage), obj.GetType()); }
            // userInfo is optional and goes first as a length-prefixed block. points is written
            // after it in every case.
            if (obj.userInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.userInfo, dest);
                Write(obj.userInfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // points is written with WriteInt64 under header 0x10. A value of 0 still costs the
            // two bytes 10 00.
            ProtoBuf.ProtoWriter.WriteInt64(obj.points, dest);
        }

        /// <summary>
        /// Reads GlobalEventLeaderboardUserMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends at the block end that the enclosing Read set with StartSubItem.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // userInfo is read through the ForeignUserInfoMessage overload into the
                    // existing value, so repeated blocks merge.
                    global::Belsavel.Social.ForeignUserInfoMessage value = Read(obj.userInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.userInfo = value; }
                    break;
                }
                case 2:
                {
                    // points is read as int64 to match the writer.
                    obj.points = source.ReadInt64();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // With no fields, a new registered instance is returned, never null.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventProgressMessage (fields 1 promotionEventId, 2 bracketId, 3 teamId, 4
        /// points, 5 rewardedPoints, 6 communityPoints, 7 rank). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Refuses subclass instances, as in every Write of the type model.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The ids and rank go as int32 varints under headers 0x08, 0x10, 0x18 and 0x38.
            ProtoBuf.ProtoWriter.WriteInt32(obj.promotionEventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.bracketId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.teamId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // points, rewardedPoints and communityPoints are written with WriteInt64. The reader
            // below must use ReadInt64 for fields 4, 5 and 6, or larger values would not come
            // back.
            ProtoBuf.ProtoWriter.WriteInt64(obj.points, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.rewardedPoints, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.communityPoints, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            // rank is written last under header 0x38, even when it is 0.
            ProtoBuf.ProtoWriter.WriteInt32(obj.rank, dest);
        }

        /// <summary>
        /// Reads GlobalEventProgressMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields 1 to 7 are dispatched by number until ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The first header triggers creation and NoteObject registration when no obj was
                // given.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.promotionEventId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.bracketId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.teamId = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    // points is read with ReadInt64 to match WriteInt64 in the writer.
                    obj.points = source.ReadInt64();
                    break;
                }
                case 5:
                {
                    obj.rewardedPoints = source.ReadInt64();
                    break;
                }
                case 6:
                {
                    // communityPoints is another 64-bit field; its later duplicates overwrite
                    // earlier ones like every scalar here.
                    obj.communityPoints = source.ReadInt64();
                    break;
                }
                case 7:
                {
                    // rank is read as int32 to match the writer.
                    obj.rank = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A payload with no fields returns a fresh registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventRewardsMessage (fields 1 thresholdRewards, 2 leaderboardRewards, 3
        /// teamLeaderboardRewards). Scalars are always written, zeros included; null references are
        /// left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check before any output; obj must not be null.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage), obj.GetType()); }
            // Each of the three tier dictionaries is its own length-prefixed block, under headers
            // 0x0A, 0x12 and 0x1A. Only the null ones are left out.
            if (obj.thresholdRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.thresholdRewards, dest);
                // The dictionary Write is chosen by static type; all three fields share that one
                // overload.
                Write(obj.thresholdRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.leaderboardRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.leaderboardRewards, dest);
                Write(obj.leaderboardRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.teamLeaderboardRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.teamLeaderboardRewards, dest);
                Write(obj.teamLeaderboardRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads GlobalEventRewardsMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop runs until the end of the block or stream is reached.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // All three fields use the same reader overload; only the field number decides
                    // which member receives the result. Each read merges into the dictionary that
                    // member already holds.
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage value = Read(obj.thresholdRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.thresholdRewards = value; }
                    break;
                }
                case 2:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage value = Read(obj.leaderboardRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The null guard keeps an existing leaderboardRewards when the nested read
                    // yields null.
                    if (value != null) { obj.leaderboardRewards = value; }
                    break;
                }
                case 3:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage value = Read(obj.teamLeaderboardRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.teamLeaderboardRewards = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // With no fields read, a fresh instance is returned with all three dictionaries as the
            // constructor leaves them.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillBracketMessage (fields 1 id, 2 promotionEventId, 3 enthronementRewards,
        /// 4 dethronementRewards, 5 dethronementIntervals, 6 leaderboardRewards, 7 currentKingUserInfo,
        /// 8 recentKingUserInfos, 9 enthronementTime). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclasses are refused; obj must be non-null because GetType is called on it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // id is a 64-bit varint, while promotionEventId on field 2 is 32-bit. The reader
            // mirrors each width.
            ProtoBuf.ProtoWriter.WriteInt64(obj.id, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.promotionEventId, dest);
            // The two reward lists are optional length-prefixed blocks on fields 3 and 4, each
            // written through the reward-list overload.
            if (obj.enthronementRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.enthronementRewards, dest);
                Write(obj.enthronementRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.dethronementRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.dethronementRewards, dest);
                Write(obj.dethronementRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Intervals are written unpacked, one 0x28 header per element: [3, 600] becomes 28 03
            // 28 D8 04. A null or empty list writes nothing, so a fresh read leaves the member as
            // the constructor sets it.
            if (obj.dethronementIntervals != null)
            {
                foreach (int item in obj.dethronementIntervals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.leaderboardRewards != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.leaderboardRewards, dest);
                Write(obj.leaderboardRewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.currentKingUserInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.currentKingUserInfo, dest);
                Write(obj.currentKingUserInfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.recentKingUserInfos != null)
            {
                // Null entries are skipped. A three-element list holding one null goes out as two
                // field-8 blocks and reads back with two entries.
                foreach (global::Belsavel.Social.ForeignUserInfoMessage item in obj.recentKingUserInfos)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // enthronementTime is written last, after the repeated fields, as a 64-bit varint
            // under header 0x48.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.enthronementTime, dest);
        }

        /// <summary>
        /// Reads KingOfTheHillBracketMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped. Repeated numbers are accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields 1 to 9 are dispatched by number. The repeated cases also consume the headers
            // of their own later elements.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first header and registered with NoteObject.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.id = source.ReadInt64();
                    break;
                }
                case 2:
                {
                    obj.promotionEventId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // enthronementRewards and dethronementRewards share the reward-list Read. Each
                    // merges into its own existing value inside its own bounded block.
                    global::Belsavel.Puzzle.PuzzleItemRewardListMessage value = Read(obj.enthronementRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.enthronementRewards = value; }
                    break;
                }
                case 4:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Belsavel.Puzzle.PuzzleItemRewardListMessage value = Read(obj.dethronementRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.dethronementRewards = value; }
                    break;
                }
                case 5:
                {
                    // The existing list is appended to, never replaced: merging a payload holding
                    // 30 into intervals [10, 20] gives [10, 20, 30]. A list is created only when
                    // field 5 is actually present.
                    System.Collections.Generic.List<int> list = obj.dethronementIntervals;
                    if (list == null) { list = new System.Collections.Generic.List<int>(); obj.dethronementIntervals = list; }
                    // The String wire type marks the packed form: one length-delimited block of
                    // back-to-back varints. For example, 2A 03 03 D8 04 carries [3, 600].
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue stays true until the block's length is used up, and sets up
                        // the next ReadInt32 to read a varint.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In the unpacked form the first value is read under the header already
                        // consumed. TryReadFieldHeader then takes further headers only while they
                        // carry the same field number and leaves any other header for the outer
                        // loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 6:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The leaderboard reward dictionary is read into the current value through its
                    // own overload, bounded by the sub-item token.
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage value = Read(obj.leaderboardRewards, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.leaderboardRewards = value; }
                    break;
                }
                case 7:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // currentKingUserInfo merges into the user info already held, through the
                    // ForeignUserInfoMessage overload.
                    global::Belsavel.Social.ForeignUserInfoMessage value = Read(obj.currentKingUserInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.currentKingUserInfo = value; }
                    break;
                }
                case 8:
                {
                    // recentKingUserInfos is appended to in the same way as the intervals.
                    // Existing entries stay and new ones follow them.
                    System.Collections.Generic.List<global::Belsavel.Social.ForeignUserInfoMessage> list = obj.recentKingUserInfos;
                    if (list == null) { list = new System.Collections.Generic.List<global::Belsavel.Social.ForeignUserInfoMessage>(); obj.recentKingUserInfos = list; }
                    // Each element is its own length-prefixed block. TryReadFieldHeader gathers a
                    // run of field-8 blocks in one pass and stops at the first different field
                    // number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null gives each element a fresh instance, so incoming entries
                        // are never merged with entries already in the list.
                        global::Belsavel.Social.ForeignUserInfoMessage item = Read((global::Belsavel.Social.ForeignUserInfoMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Whatever the nested Read returns is added without a null test, unlike
                        // the single-message fields above.
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 9:
                {
                    // enthronementTime is read as int64 to match the writer's WriteInt64 on field
                    // 9.
                    obj.enthronementTime = source.ReadInt64();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload returns a fresh registered instance, with the lists as the
            // constructor sets them.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillEventProgressMessage (fields 1 promotionEventId, 2 bracketId, 3 worldId,
        /// 4 points, 5 lastBeatenLevel, 6 dialogSeenFlag, 7 enthronementTime, 8 dethronementTime, 9
        /// dethronedByUserInfo). Scalars are always written, zeros included; null references are left
        /// out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type guard; a subclass instance throws before writing.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The five int32 fields go under headers 0x08 through 0x30, each written even when
            // zero.
            ProtoBuf.ProtoWriter.WriteInt32(obj.promotionEventId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.bracketId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.worldId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // points here is written with WriteInt32, unlike the 64-bit points of the global-event
            // messages. The reader uses ReadInt32 for field 4 to match.
            ProtoBuf.ProtoWriter.WriteInt32(obj.points, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.lastBeatenLevel, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.dialogSeenFlag, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            // The two times use WriteInt64 under headers 0x38 and 0x40.
            ProtoBuf.ProtoWriter.WriteInt64(obj.enthronementTime, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.dethronementTime, dest);
            // dethronedByUserInfo is the only optional field. When it is null, the last field on
            // the wire is dethronementTime.
            if (obj.dethronedByUserInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.dethronedByUserInfo, dest);
                Write(obj.dethronedByUserInfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillEventProgressMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Headers are read until zero and dispatched by number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field; a passed-in obj is updated in place.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.promotionEventId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.bracketId = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.worldId = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    // points is read as int32 to match the writer.
                    obj.points = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    obj.lastBeatenLevel = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    obj.dialogSeenFlag = source.ReadInt32();
                    break;
                }
                case 7:
                {
                    // Both times are read back as int64, matching fields 7 and 8 of the writer.
                    obj.enthronementTime = source.ReadInt64();
                    break;
                }
                case 8:
                {
                    obj.dethronementTime = source.ReadInt64();
                    break;
                }
                case 9:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The user who did the dethroning is merged into the existing value, bounded
                    // by the sub-item token.
                    global::Belsavel.Social.ForeignUserInfoMessage value = Read(obj.dethronedByUserInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.dethronedByUserInfo = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload yields a fresh registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillLeaderboardMessage (fields 1 globalList, 2 bucketedList, 3 friendsList).
        /// Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclasses are refused before writing; obj must be non-null.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage), obj.GetType()); }
            // The three user lists are independent length-prefixed blocks under headers 0x0A, 0x12
            // and 0x1A. All three use the same user-list Write overload, and one being null does
            // not affect the others.
            if (obj.globalList != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.globalList, dest);
                Write(obj.globalList, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.bucketedList != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.bucketedList, dest);
                Write(obj.bucketedList, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if (obj.friendsList != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.friendsList, dest);
                Write(obj.friendsList, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillLeaderboardMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop runs until the enclosing block ends.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // All three lists share one Read overload; the field number picks the member
                    // that is merged into.
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage value = Read(obj.globalList, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.globalList = value; }
                    break;
                }
                case 2:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage value = Read(obj.bucketedList, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.bucketedList = value; }
                    break;
                }
                case 3:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage value = Read(obj.friendsList, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // friendsList keeps its old value when the nested read gives null.
                    if (value != null) { obj.friendsList = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // With no fields, a fresh instance is returned with all three lists as the constructor
            // sets them.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillLeaderboardUserMessage (fields 1 userInfo, 2 points, 3 lifetimePoints).
        /// Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type guard before writing.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage), obj.GetType()); }
            // userInfo is optional. points and lifetimePoints are written after it in every case.
            if (obj.userInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.userInfo, dest);
                Write(obj.userInfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.points, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // lifetimePoints goes under header 0x18 as an int32 varint; a value of 150 encodes as
            // 18 96 01.
            ProtoBuf.ProtoWriter.WriteInt32(obj.lifetimePoints, dest);
        }

        /// <summary>
        /// Reads KingOfTheHillLeaderboardUserMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields 1 to 3 are handled; other numbers are skipped until the header read returns
            // zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // userInfo is read into the existing value through the ForeignUserInfoMessage
                    // overload.
                    global::Belsavel.Social.ForeignUserInfoMessage value = Read(obj.userInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.userInfo = value; }
                    break;
                }
                case 2:
                {
                    // points is read as int32, the same width the writer uses.
                    obj.points = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.lifetimePoints = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload returns a new registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillEnthronementMessage (field 1 RequestMessage), left out when null.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Subclass instances are refused; obj must be non-null because GetType is called on
            // it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage), obj.GetType()); }
            // When RequestMessage is null the message body is zero bytes long.
            if (obj.RequestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, dest);
                Write(obj.RequestMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillEnthronementMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // A zero-length body skips the loop at once.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing request is the merge target, and the read is limited to the
                    // block's length prefix.
                    global::Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.RequestMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A fresh instance is returned when nothing was read.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEnthronementMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillGetPotentialBracketMessage (field 1 RequestMessage), left out when null.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type guard, the same as the other request-wrapping messages.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage), obj.GetType()); }
            // The only field is the request block; a null request leaves the output empty.
            if (obj.RequestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, dest);
                Write(obj.RequestMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillGetPotentialBracketMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Headers are read until zero; only field 1 is known.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The request is merged into the one already held, inside the bounds set by
                    // StartSubItem.
                    global::Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.RequestMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload gives a new registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillGetPotentialBracketMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillMatchmakeUserMessage (field 1 RequestMessage), left out when null.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A subclass instance throws before any output.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage), obj.GetType()); }
            // RequestMessage is written as a length-prefixed block under 0x0A, or not at all when
            // null.
            if (obj.RequestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, dest);
                Write(obj.RequestMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillMatchmakeUserMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop reads headers until the block or stream ends.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The request block is read with the RequestMessage overload and merged into
                    // the current value.
                    global::Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.RequestMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A fresh instance is returned when no field was present.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillMatchmakeUserMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillDethronementChangeEventMessage (fields 1 ChangeEventMessage). Scalars
        /// are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check; obj must be non-null because GetType is called on it.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage), obj.GetType()); }
            // The wrapped change event is the only content. When it is null the message serializes
            // to zero bytes.
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads KingOfTheHillDethronementChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Only field 1 is recognised; any other field number is skipped.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The change event is read into the existing value, within the sub-item
                    // bounds.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty payload returns a fresh registered instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillDethronementChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillDethronementNoticeMessage, which has no fields, so nothing reaches the
        /// stream.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the subtype check runs, so the serialized body of this notice is always empty.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads KingOfTheHillDethronementNoticeMessage, which has no fields: everything is skipped and
        /// a new empty message is returned.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Any fields present are consumed without effect until ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage(), source); }
                // SkipField passes over every field, whatever its number, so no member is ever set
                // from the payload.
                source.SkipField();
            }
            // A caller-supplied obj is returned as it came in. Only a null obj leads to a new
            // instance, created here or on the first skipped field.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillDethronementNoticeMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillEventEndRewardNoticeMessage, which has no fields, so nothing reaches the
        /// stream.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the subtype check runs, so this notice always writes an empty body.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads KingOfTheHillEventEndRewardNoticeMessage, which has no fields: everything is skipped
        /// and a new empty message is returned.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage(), source); }
                // Every field is skipped by its wire type, so the payload only advances the
                // reader.
                source.SkipField();
            }
            // A new instance is made only when obj was null; a passed-in obj is returned
            // unchanged.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardNoticeMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillEventEndRewardWithImagesNoticeMessage, which has no fields, so nothing
        /// reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact-type guard runs, so the serialized body of this notice is always
            // empty.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads KingOfTheHillEventEndRewardWithImagesNoticeMessage, which has no fields: everything is
        /// skipped and a new empty message is returned.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage(), source); }
                // Every field, whatever its number, is skipped.
                source.SkipField();
            }
            // When obj was null and the payload empty, a fresh registered instance is created
            // here. Otherwise the object already in hand is returned.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice.KingOfTheHillEventEndRewardWithImagesNoticeMessage(), source); }
            return obj;
        }
    }
}
