/*
 * Turns order-board messages into protobuf bytes and back, with one Write and one Read overload
 * per message type, all static and chosen by the argument's static type. Each Write rejects
 * subclasses, then emits a tag and a value per field in field-number order, and wraps nested
 * messages between StartSubItem and EndSubItem so they get a length prefix. Each Read loops over
 * field headers until the current message or sub-item ends, creates its result on the first
 * header, and hands nested messages to the matching Read overload inside a sub-item window.
 * Repeated fields arrive as runs of the same tag, which are gathered into a list and then stored
 * on the target. Because every Read ends by creating an instance if none exists, these methods
 * never return null, even for empty input.
 */
namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the OrderBoard messages.</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes OrderDiscardComponentMessage (fields 1 previousOrderWasDiscarded). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderDiscardComponentMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The check compares exact runtime types, so an instance of a derived class fails here
            // and ThrowUnexpectedSubtype raises before a single byte is written, rather than
            // letting the derived fields drop silently.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderDiscardComponentMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderDiscardComponentMessage), obj.GetType()); }
            // The header must precede the value because the wire format is tag then payload. Field
            // 1 with varint wire type gives tag byte 8, so true encodes as the two bytes 0x08 0x01
            // and false as 0x08 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.previousOrderWasDiscarded, dest);
        }

        /// <summary>
        /// Reads OrderDiscardComponentMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.OrderDiscardComponentMessage Read(global::Belsavel.OrderBoard.OrderDiscardComponentMessage obj, ProtoBuf.ProtoReader source)
        {
            // num holds the field number of the header just read. ReadFieldHeader gives 0 once the
            // current message, or the current sub-item window, has no bytes left, and that ends
            // the loop.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is built lazily inside the loop and before the switch, so even a
                // message holding only unknown fields yields an object. NoteObject registers the
                // new instance with the reader immediately after construction.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderDiscardComponentMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final occurrence in the stream wins.
                    obj.previousOrderWasDiscarded = source.ReadBoolean();
                    break;
                }
                default:
                    // SkipField uses the wire type of the header just read to consume exactly that
                    // payload. Without it, the next ReadFieldHeader would start in the middle of
                    // the unknown value and misread its bytes as a header.
                    source.SkipField();
                    break;
                }
            }
            // Reached with obj still null only when the input had zero fields, for example a
            // zero-length sub-item, so an empty payload still comes back as a fresh default
            // instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderDiscardComponentMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderItemRewardsComponentMessage (fields 1 itemRewards). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type passes; a derived instance stops here with an error before any
            // element is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage), obj.GetType()); }
            // A null array and an empty array both produce no bytes at all, so on reading back no
            // field 1 occurs and itemRewards is never assigned.
            if (obj.itemRewards != null)
            {
                foreach (global::Belsavel.Items.ItemQuantityMessage item in obj.itemRewards)
                {
                    // Null elements are dropped, so the element count can shrink across a round
                    // trip: [a, null, b] is written as two entries and reads back as a two-element
                    // array.
                    if (item != null)
                    {
                        // Every element gets its own tag, because message elements cannot be
                        // packed. Field 1 with length-delimited wire type gives tag byte 0x0A
                        // before each element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        // StartSubItem reserves the length prefix for the nested element. The
                        // token must be handed to EndSubItem, which fixes the length of whatever
                        // was written in between.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads OrderItemRewardsComponentMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage Read(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage obj, ProtoBuf.ProtoReader source)
        {
            // Each loop pass reads one header, or one run of equal headers for the repeated field,
            // and stops at 0 when the window ends.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // The count of a run is unknown until it ends, so elements are gathered in a
                    // list first and only copied to an array afterwards.
                    System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage>();
                    // The number of the header that opened this run is kept so the loop below only
                    // continues while the next header repeats it.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // those bytes, so the nested Read stops at the element's end instead of
                        // running into its siblings.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast picks the ItemQuantityMessage overload out of the many Read
                        // methods, since a bare null would be ambiguous. Passing null makes every
                        // element a fresh instance.
                        global::Belsavel.Items.ItemQuantityMessage item = Read((global::Belsavel.Items.ItemQuantityMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // The array holds only the items of this run and is assigned to itemRewards,
                    // taking the place of whatever array obj held before.
                    global::Belsavel.Items.ItemQuantityMessage[] values = new global::Belsavel.Items.ItemQuantityMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.itemRewards = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Ensures a non-null result when the stream had no fields, for example an item-rewards
            // message written from a null or empty array.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderMessage (fields 1 hash, 2 assignedTime, 3 cooldownDurationSeconds, 4
        /// ItemRequirements). Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check runs first, so a derived instance fails before the hash or any
            // other field is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderMessage), obj.GetType()); }
            // Only a null hash is left out; an empty string is still written as tag 0x0A plus a
            // zero length byte, so it reads back as an empty string, not null.
            if (obj.hash != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.hash, dest);
            }
            // assignedTime is a 64-bit varint. A zero value still costs two bytes: tag 0x10, since
            // field 2 shifted by three is 16, followed by 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.assignedTime, dest);
            // The int32 is written as a varint, and negative values are sign-extended to 64 bits,
            // so a cooldownDurationSeconds of -1 takes ten bytes after its tag while 30 takes one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.cooldownDurationSeconds, dest);
            // A null ItemRequirements array writes nothing, and so does an array of only nulls,
            // which leaves field 4 absent from the output.
            if (obj.ItemRequirements != null)
            {
                foreach (global::Belsavel.Items.ItemQuantityMessage item in obj.ItemRequirements)
                {
                    if (item != null)
                    {
                        // Field 4 with length-delimited wire type gives tag byte 0x22, repeated
                        // before each non-null element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads OrderMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.OrderMessage Read(global::Belsavel.OrderBoard.OrderMessage obj, ProtoBuf.ProtoReader source)
        {
            // Fields are handled in whatever order they arrive, because each header is matched by
            // number in the switch rather than by position.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The first header of any number, known or not, creates the message, so only an
                // input with no fields at all reaches the fallback after the loop.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // ReadString consumes the length prefix and its UTF-8 bytes.
                    string value = source.ReadString();
                    // The hash is assigned only when the read string is non-null, so a null result
                    // keeps the hash obj already had.
                    if (value != null) { obj.hash = value; }
                    break;
                }
                case 2:
                {
                    // The value replaces any earlier assignedTime, so the last field 2 in the
                    // stream wins.
                    obj.assignedTime = source.ReadInt64();
                    break;
                }
                case 3:
                {
                    // Reads the varint as a 32-bit int; the ten-byte sign-extended form written
                    // for negative values decodes back to the same negative number.
                    obj.cooldownDurationSeconds = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    // Mirrors the itemRewards read: a run of field-4 tags is gathered element by
                    // element until a different header appears.
                    System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each requirement element is read into a new instance through the
                        // ItemQuantityMessage overload, which the cast selects.
                        global::Belsavel.Items.ItemQuantityMessage item = Read((global::Belsavel.Items.ItemQuantityMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // ItemRequirements is set to an array holding this run's items alone, taking
                    // the place of any array obj had.
                    global::Belsavel.Items.ItemQuantityMessage[] values = new global::Belsavel.Items.ItemQuantityMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.ItemRequirements = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a default OrderMessage when the window held no fields, so callers can
            // dereference the result without a null check.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes SingleOrderItemRequirementMessage, which has no fields, so nothing reaches the
        /// stream.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // No fields follow the check, so the enclosing sub-item ends up with length zero and
            // only its tag and a zero length byte reach the stream.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads SingleOrderItemRequirementMessage, which has no fields: everything is skipped and a
        /// new empty message is returned.
        /// </summary>
        private static global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage Read(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage obj, ProtoBuf.ProtoReader source)
        {
            // Every header of this message is read only so it can be skipped; nothing is stored
            // from the stream.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Even for this field-less type the instance is created on the first header, so a
                // stream holding unknown data still yields an object.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage(), source); }
                // SkipField consumes each payload so the reader stays aligned on the next header
                // until the window ends.
                source.SkipField();
            }
            // When obj was passed in it is returned untouched apart from the skipped bytes;
            // otherwise a new empty instance comes back.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes SingleOrderRewardMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.SingleOrderRewardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact-type check runs, so a derived instance fails and a plain instance
            // writes nothing.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads SingleOrderRewardMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.OrderBoard.SingleOrderRewardMessage Read(global::Belsavel.OrderBoard.SingleOrderRewardMessage obj, ProtoBuf.ProtoReader source)
        {
            // All fields in the window are skipped, so a reward message read here carries no data
            // from the stream.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderRewardMessage(), source); }
                source.SkipField();
            }
            // Guarantees a non-null reward message even for a zero-length window.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderRewardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes SingleOrderSlotMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.SingleOrderSlotMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // With nothing after the check, a list of three slots serialises as three tags each
            // followed by a zero length, and reading that back yields three new empty slot
            // objects, so the count survives the round trip.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderSlotMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderSlotMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads SingleOrderSlotMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.OrderBoard.SingleOrderSlotMessage Read(global::Belsavel.OrderBoard.SingleOrderSlotMessage obj, ProtoBuf.ProtoReader source)
        {
            // The loop only walks and skips headers, since this type stores no field values.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderSlotMessage(), source); }
                source.SkipField();
            }
            // A zero-length slot payload reaches this line with obj null and returns a fresh slot
            // instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderSlotMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserBufferedOrdersMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.UserBufferedOrdersMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A derived instance fails here; a plain instance contributes no bytes of its own.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.UserBufferedOrdersMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.UserBufferedOrdersMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserBufferedOrdersMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.OrderBoard.UserBufferedOrdersMessage Read(global::Belsavel.OrderBoard.UserBufferedOrdersMessage obj, ProtoBuf.ProtoReader source)
        {
            // Every header is skipped, so data written by another encoder with fields under this
            // type is read past and dropped.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage(), source); }
                source.SkipField();
            }
            // Returns the passed-in instance unchanged, or a new empty one when none was given and
            // no fields appeared.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.UserBufferedOrdersMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes SingleOrderTicketMessage (fields 1 id). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.SingleOrderTicketMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check runs before the id is considered.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderTicketMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderTicketMessage), obj.GetType()); }
            // A null id leaves field 1 out entirely; on reading back, id is never assigned and
            // keeps the value the instance had after construction.
            if (obj.id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.id, dest);
            }
        }

        /// <summary>
        /// Reads SingleOrderTicketMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.SingleOrderTicketMessage Read(global::Belsavel.OrderBoard.SingleOrderTicketMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The ticket is created on the first header, so a ticket read as a list element is
                // never null.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderTicketMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // ReadString takes the length-delimited UTF-8 text of field 1.
                    string value = source.ReadString();
                    // Only a non-null string replaces id; when field 1 appears twice, the later
                    // value wins.
                    if (value != null) { obj.id = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // A zero-length ticket payload produces a new ticket whose id was never set from the
            // stream.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.SingleOrderTicketMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderSlotListMessage (fields 1 slots). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderSlotListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A derived slot-list instance fails this check before any slot is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderSlotListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderSlotListMessage), obj.GetType()); }
            // A null slots array writes nothing, so the read side never touches slots for this
            // message.
            if (obj.slots != null)
            {
                foreach (global::Belsavel.OrderBoard.SingleOrderSlotMessage item in obj.slots)
                {
                    // Null slots are skipped, so five slots with two nulls read back as three.
                    if (item != null)
                    {
                        // Tag 0x0A precedes each slot, followed by the zero length that the
                        // field-less slot Write produces.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads OrderSlotListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.OrderSlotListMessage Read(global::Belsavel.OrderBoard.OrderSlotListMessage obj, ProtoBuf.ProtoReader source)
        {
            // Loops until the slot-list window ends, reading runs of field 1 and skipping anything
            // else.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderSlotListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // Slots are collected per run into a list, since the run's size is only known
                    // once a different header appears.
                    System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderSlotMessage> list = new System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderSlotMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast chooses the SingleOrderSlotMessage overload, which skips any
                        // bytes inside the slot and returns an empty instance.
                        global::Belsavel.OrderBoard.SingleOrderSlotMessage item = Read((global::Belsavel.OrderBoard.SingleOrderSlotMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // slots becomes an array of exactly this run's slots, taking the place of any
                    // array held before.
                    global::Belsavel.OrderBoard.SingleOrderSlotMessage[] values = new global::Belsavel.OrderBoard.SingleOrderSlotMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.slots = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Yields an empty slot list object, with slots never assigned, when the stream had no
            // fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderSlotListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderTicketListMessage (fields 1 tickets, 2 minTickets). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.OrderTicketListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact OrderTicketListMessage type gets past this check.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.OrderTicketListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderTicketListMessage), obj.GetType()); }
            // The tickets are written before minTickets, keeping field numbers ascending, though
            // the reader accepts either order.
            if (obj.tickets != null)
            {
                foreach (global::Belsavel.OrderBoard.SingleOrderTicketMessage item in obj.tickets)
                {
                    // Null tickets are left out, so the list read back can be shorter than the
                    // list written.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // minTickets is written even when it is 0, so field 2 is always present in the output,
            // as tag 0x10 and one value byte for small non-negative counts.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.minTickets, dest);
        }

        /// <summary>
        /// Reads OrderTicketListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.OrderTicketListMessage Read(global::Belsavel.OrderBoard.OrderTicketListMessage obj, ProtoBuf.ProtoReader source)
        {
            // The loop handles field 1 runs and field 2 in any order and interleaving.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The list object is created on the first header, before the tickets list is
                // looked at.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderTicketListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // Unlike the array fields, tickets is a list that is appended to in place, so
                    // tickets already in a passed-in obj are kept.
                    System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderTicketMessage> list = obj.tickets;
                    // When no list exists yet, one is created and stored on obj before any element
                    // is added. For example, an obj holding 2 tickets plus a run of 3 in the
                    // stream ends with 5, and two separate runs of field 1 both land in the same
                    // list.
                    if (list == null) { list = new System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderTicketMessage>(); obj.tickets = list; }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Opens the window for one ticket's length-prefixed bytes.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A null target makes each ticket a new instance; the ticket Read never
                        // returns null, so the list never receives a null from this path.
                        global::Belsavel.OrderBoard.SingleOrderTicketMessage item = Read((global::Belsavel.OrderBoard.SingleOrderTicketMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Appended in stream order, so the list order matches the order in which
                        // the tickets were written.
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    // The last field 2 in the stream sets minTickets.
                    obj.minTickets = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a default ticket list, with tickets never created here, when the window held
            // no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.OrderTicketListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderBoardAddQuantityChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The change-event wrapper must be exactly this type; derived instances fail before
            // the nested event is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage), obj.GetType()); }
            // Field 1 holds the shared ChangeEventMessage as a length-prefixed sub-message and is
            // left out when null.
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The token from StartSubItem ties the length prefix to the EndSubItem call below,
                // so both must run for every nested write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads OrderBoardAddQuantityChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // The five change-event wrappers in this class share one layout, field 1 holding a
            // ChangeEventMessage, so nothing in the bytes records which wrapper wrote them and the
            // caller must know the type.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // The sub-item window keeps the nested Read from consuming fields past the
                    // event's own length.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing ChangeEventMessage is passed in, so a nested Read can fill that
                    // object rather than start from scratch.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The result is stored only when non-null, so a null result leaves the
                    // previous event in place.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An empty wrapper payload returns a new instance whose ChangeEventMessage was never
            // set from the stream.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddQuantityChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderBoardAddSlotChangeEventMessage (fields 1 ChangeEventMessage). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Same exact-type rule as the other wrappers: a derived add-slot event fails here.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                // Tag 0x0A starts the nested event, then the length that EndSubItem fills in.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads OrderBoardAddSlotChangeEventMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // Reads until the add-slot wrapper's window ends; only field 1 is stored and
            // everything else is skipped.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Reading into obj.ChangeEventMessage lets repeated field-1 entries accumulate
                    // into one event object.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result never clears an event that was already set.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Guarantees a non-null add-slot wrapper for zero-length input.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardAddSlotChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderBoardCompleteOrderChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A derived complete-order event is rejected before its nested event is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The nested event's bytes are bracketed by StartSubItem and EndSubItem so the
                // reader can find where they end.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads OrderBoardCompleteOrderChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // Walks the complete-order wrapper's fields until ReadFieldHeader reports the end of
            // its window.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The nested Read receives the current event, or null when none has been set
                    // yet.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Only a non-null event replaces the stored one.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a new complete-order wrapper when the stream carried no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompleteOrderChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderBoardCompletePartialOrderChangeEventMessage (fields 1 ChangeEventMessage).
        /// Scalars are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact partial-order type passes; derived instances fail before output.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The length prefix of the nested event is fixed only when EndSubItem runs with
                // this token.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads OrderBoardCompletePartialOrderChangeEventMessage, merging into obj when one is passed
        /// in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // Same field loop as the other wrappers: field 1 is read as a nested event and other
            // tags are skipped.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the stored event lets two field-1 entries in one payload combine
                    // into a single event object.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Leaves the prior event untouched when the nested read yields null.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Zero-length input still yields a partial-order wrapper instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardCompletePartialOrderChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes OrderBoardDiscardTicketChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A derived discard-ticket event fails this check before writing anything.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // Opens the length-prefixed window for the shared event message under field 1.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads OrderBoardDiscardTicketChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // Loops over the discard-ticket wrapper's headers until its window is exhausted.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The nested event is read into whatever event the wrapper already holds.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result never overwrites a stored event.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a new discard-ticket wrapper when the payload had no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.OrderBoardDiscardTicketChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes SpeedUpOrderBoardCooldownChangeEventMessage (fields 1 ChangeEventMessage). Scalars
        /// are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A derived speed-up event is rejected before any byte of the wrapper is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage), obj.GetType()); }
            // When the event is null the wrapper writes nothing, and its enclosing sub-item ends
            // up with zero length.
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The token pairs this StartSubItem with the EndSubItem below; skipping the close
                // would leave later fields inside the event's window.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads SpeedUpOrderBoardCooldownChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage Read(global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            // Reads until the speed-up wrapper's window ends, handling field 1 and skipping all
            // others.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The stored event, if any, is handed to the nested Read so new fields land in
                    // the same object.
                    global::Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The event is replaced only by a non-null result.
                    if (value != null) { obj.ChangeEventMessage = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage(), source); }
            // Always returns an instance: the one passed in, the one created on the first header,
            // or the one created just above for empty input.
            return obj;
        }
    }
}
