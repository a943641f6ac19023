/*
 * Reads and writes map-like messages for a protobuf-net TypeModel, where each map travels as two
 * parallel repeated fields: keys under field number 1 and values under field number 2. Every Write
 * calls the object's BeforeProtbufSerialize hook before it touches keys or values, and every Read
 * calls AfterProtobufDeserialize once all fields are consumed, so the two arrays are the only
 * state the codec shares with those hooks. Keys and values are paired by position alone, because
 * all keys are written before any value. Message-typed values are handed to the overloaded Write
 * or Read for their element type, each wrapped in StartSubItem/EndSubItem so every nested message
 * is length-prefixed. Reads accept numeric runs in packed or unpacked form, skip field numbers
 * they do not know, and never return null.
 */
namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the map messages (keys in field 1, values in field 2, data rebuilt by the hooks).</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes CTAInfoMessage: BeforeProtbufSerialize first fills keys and values from data, then
        /// keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.CTAInfoMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook runs before the subtype check, so a derived instance still gets its hook
            // called before ThrowUnexpectedSubtype aborts; whatever the hook leaves in keys and
            // values is exactly what this method then emits.
            obj.BeforeProtbufSerialize();
            // Only the exact type is accepted because this method knows only these two fields;
            // when it throws, no field of this object has reached dest yet.
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.CTAInfoMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CTAInfoMessage), obj.GetType()); }
            // A null keys array emits no field 1 at all, which a reader cannot tell apart from an
            // empty array.
            if (obj.keys != null)
            {
                // Each key is written unpacked, with its own header and its own length-prefixed
                // text; keys {"a","b"} become 0A 01 61 0A 01 62, where 0x0A is field 1 with wire
                // type 2 ((1 << 3) | 2 = 10).
                foreach (string item in obj.keys)
                {
                    // A null key is left out of the stream, so after a round trip the key array is
                    // one shorter and every later key sits one index lower than its value.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            // Values start only after every key has been written, so the wire never interleaves
            // the pairs; position in each run is the only link between a key and its value.
            if (obj.values != null)
            {
                // Same layout as the keys but under tag byte 0x12 ((2 << 3) | 2); the value "x"
                // becomes 12 01 78.
                foreach (string item in obj.values)
                {
                    // A null value is dropped in the same way, shifting the values that follow it
                    // down one index.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads CTAInfoMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.CTAInfoMessage Read(global::Belsavel.CellBoard.CTAInfoMessage obj, ProtoBuf.ProtoReader source)
        {
            // Holds the field number from the last header; zero means the reader reached the end
            // of this message or of the sub-item that encloses it.
            int num;
            // ReadFieldHeader also records the wire type, which the case bodies rely on when they
            // decode the value that follows.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field and registered through NoteObject; a
                // caller-supplied instance is reused as is, and its arrays are then replaced field
                // by field.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CTAInfoMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // A growable list gathers the strings because the count is unknown until a
                    // different field number, or the end, shows up.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // Capturing the number lets TryReadFieldHeader continue only while the next
                    // header repeats field 1.
                    int fieldNumber = source.FieldNumber;
                    // A do-while is needed because the header already consumed announced one value
                    // that must be read first; for 0A 01 61 0A 01 62 12 01 78 this reads "a",
                    // consumes the second field 1 header, reads "b", then meets field 2, leaves it
                    // for the outer loop and stops.
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // Copies into an array of exactly the collected length, so two keys give a
                    // string[2] with no spare slots.
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // Assignment replaces rather than appends: for the field order 1, 1, 2, 1 only
                    // the last single-key run survives in keys, and the first two keys are
                    // discarded.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Field 2 follows the same consecutive-run rule as field 1, just targeting
                    // values.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // A later run of field 2 overwrites this array in the same way as keys.
                    obj.values = values;
                    break;
                }
                default:
                    // An unknown field is consumed according to its wire type, so extra fields
                    // from another writer do not break the read; their content is discarded, not
                    // kept.
                    source.SkipField();
                    break;
                }
            }
            // A message with no fields never enters the loop, so the instance is created here;
            // this guarantees a non-null result and that the hook below always runs.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CTAInfoMessage(), source); }
            // The hook runs once, after every field, so it sees the final arrays; a field that
            // never appeared leaves its array as the instance already had it.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes ExpansionDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.ExpansionDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // As in the other writers, the hook's output is what gets written, and it runs even if
            // the subtype check below then throws.
            obj.BeforeProtbufSerialize();
            // Rejects derived types before anything is emitted, since their extra members would be
            // silently lost here.
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.ExpansionDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.ExpansionDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                // int keys need no null check; each one gets its own 0x08 header and a varint, so
                // key 5 is 08 05 and key 300 is 08 AC 02.
                foreach (int item in obj.keys)
                {
                    // WriteInt32 sign-extends negatives, so a key of -1 costs ten varint bytes
                    // after its header instead of one.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // Values are ExpansionMessage instances, each written as a length-delimited field 2.
            if (obj.values != null)
            {
                foreach (global::Belsavel.CellBoard.ExpansionMessage item in obj.values)
                {
                    // A null element is skipped, so the reader sees one value fewer than there are
                    // keys and the pairs after it shift.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // StartSubItem opens the length prefix; the returned token must be handed
                        // to EndSubItem below, which settles the byte count once the nested body
                        // is written.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Overload resolution picks the Write for ExpansionMessage from the
                        // element's static type; its body lands between the two sub-item calls.
                        Write(item, dest);
                        // Closing the sub-item is what lets a reader know where this element ends
                        // and the next field 2 header begins.
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ExpansionDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.CellBoard.ExpansionDictionaryMessage Read(global::Belsavel.CellBoard.ExpansionDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Loops until the reader reports the end of this message, which for a nested map is
            // the end of its enclosing length prefix.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Lazily created and noted exactly as in the other readers, so an empty body still
                // yields an instance after the loop.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ExpansionDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Wire type 2 on an int field means a packed run: one header, a byte length,
                    // then back-to-back varints; 0A 03 05 AC 02 yields keys {5, 300}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // StartSubItem reads the length and confines the reader to those bytes.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue is false once the packed bytes are used up, and it sets the
                        // wire type to Variant so ReadInt32 decodes each entry as a varint.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        // Restores the outer message's limit so reading resumes right after the
                        // packed run.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // The unpacked branch matches what the writer above emits: 08 05 08 AC 02
                        // gives the same {5, 300} as the packed form.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Both branches end here, so the key array has the same shape whichever
                    // encoding arrived.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Whether packed or unpacked, a run replaces keys entirely; two separate runs
                    // of field 1 leave only the second.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.CellBoard.ExpansionMessage> list = new System.Collections.Generic.List<global::Belsavel.CellBoard.ExpansionMessage>();
                    // Message values cannot be packed, so only the repeated-header form is read; a
                    // packed-looking run is not expected for field 2.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Every element is length-delimited, so a sub-item is opened per element
                        // before its body is read.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The element reader runs inside the sub-item's limit, so it cannot run
                        // past its own bytes into the next field 2 header.
                        global::Belsavel.CellBoard.ExpansionMessage item = Read((global::Belsavel.CellBoard.ExpansionMessage)null, source);
                        // Returns the reader to this message's level so TryReadFieldHeader can
                        // look at the following header.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.CellBoard.ExpansionMessage[] values = new global::Belsavel.CellBoard.ExpansionMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Elements keep wire order, so values[i] pairs with keys[i] only if neither
                    // side lost an entry on the way.
                    obj.values = values;
                    break;
                }
                default:
                    // Unrecognized fields are stepped over, leaving keys and values untouched.
                    source.SkipField();
                    break;
                }
            }
            // Guarantees a non-null return for an empty body, where the loop never ran.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ExpansionDictionaryMessage(), source); }
            // Runs after all fields so the hook sees complete arrays; a field absent from the
            // stream leaves its array as the instance already held it.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes UserExpansionDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserExpansionDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Called first so the arrays written below are the ones the hook prepared; it runs
            // before the type check, so it executes even when that check throws.
            obj.BeforeProtbufSerialize();
            // Only UserExpansionDictionaryMessage itself is serialized here; a subclass is
            // rejected before any bytes for this object are written.
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserExpansionDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserExpansionDictionaryMessage), obj.GetType()); }
            // A null key array means no field 1 appears, which the reader leaves as whatever the
            // instance held before.
            if (obj.keys != null)
            {
                // Each key gets its own 0x08 header; a key of 12 is encoded as 08 0C.
                foreach (int item in obj.keys)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // Values are UserExpansionMessage elements, each becoming one length-delimited
                // field 2 entry.
                foreach (global::Belsavel.CellBoard.UserExpansionMessage item in obj.values)
                {
                    // Null elements are not written, so the value run can end up shorter than the
                    // key run.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // The length prefix is reserved here and settled when EndSubItem receives
                        // this token.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Dispatches by static type to the UserExpansionMessage writer; whatever
                        // it emits becomes this element's body.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads UserExpansionDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.CellBoard.UserExpansionDictionaryMessage Read(global::Belsavel.CellBoard.UserExpansionDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // A zero field number ends the loop, at the end of this message or its enclosing
            // length prefix.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Creates and notes the instance on the first field when the caller passed null.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserExpansionDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A packed key run arrives as one wire-type-2 field; 0A 02 01 02 carries keys
                    // {1, 2} in two payload bytes.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue checks the remaining packed bytes and sets the wire type to
                        // Variant before each ReadInt32.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        // Releases the packed region; skipping this would leave the reader bounded
                        // to the packed bytes.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys are read while consecutive headers still carry field 1.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // The packed and unpacked branches converge here into one exact-length array.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any earlier keys; it does not merge with them.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.CellBoard.UserExpansionMessage> list = new System.Collections.Generic.List<global::Belsavel.CellBoard.UserExpansionMessage>();
                    // Collects each consecutive field 2 entry as its own nested message.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The element reader works inside the sub-item's byte limit and returns
                        // the element it built.
                        global::Belsavel.CellBoard.UserExpansionMessage item = Read((global::Belsavel.CellBoard.UserExpansionMessage)null, source);
                        // Brings the reader back to this map's level before the next header check.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.CellBoard.UserExpansionMessage[] values = new global::Belsavel.CellBoard.UserExpansionMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Like keys, a later field 2 run overwrites these values.
                    obj.values = values;
                    break;
                }
                default:
                    // Field numbers other than 1 and 2 are consumed and ignored.
                    source.SkipField();
                    break;
                }
            }
            // Ensures an instance exists even when the body was empty.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserExpansionDictionaryMessage(), source); }
            // The hook sees the final keys and values only after the whole body has been consumed.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes UserItemDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserItemDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Runs before anything is written, so it decides the contents of both arrays.
            obj.BeforeProtbufSerialize();
            // Subclasses are refused; ThrowUnexpectedSubtype throws, leaving nothing of this
            // object in dest.
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserItemDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserItemDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                // Each int key is written as its own varint field; keys {1, 2, 3} take six bytes:
                // 08 01 08 02 08 03.
                foreach (int item in obj.keys)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // UserItemMessage values go out as nested, length-prefixed messages under field 2.
            if (obj.values != null)
            {
                foreach (global::Belsavel.CellBoard.UserItemMessage item in obj.values)
                {
                    // Skipping a null element breaks the one-to-one index pairing for every later
                    // entry.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The element body comes from the UserItemMessage writer chosen by
                        // overload.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads UserItemDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.CellBoard.UserItemDictionaryMessage Read(global::Belsavel.CellBoard.UserItemDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Ends at the first zero header, meaning the message or sub-item is exhausted.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Instance creation is deferred until a field actually appears.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserItemDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A wire type of 2 for this numeric field signals the packed layout.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Reads varints until the packed length is used; a length of 0 yields an
                        // empty key array.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // The repeated-header form is read until a header with another number
                        // appears.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Produces an array sized to the count read; three keys give int[3].
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Overwrites any keys from an earlier run.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.CellBoard.UserItemMessage> list = new System.Collections.Generic.List<global::Belsavel.CellBoard.UserItemMessage>();
                    // Field 2 entries are always nested messages, so there is no packed branch
                    // here.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Opens the element's length-delimited region before reading it.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The UserItemMessage reader consumes only the bytes inside this sub-item.
                        global::Belsavel.CellBoard.UserItemMessage item = Read((global::Belsavel.CellBoard.UserItemMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Appended in wire order so its index matches the key written at the same
                        // position.
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.CellBoard.UserItemMessage[] values = new global::Belsavel.CellBoard.UserItemMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values wholesale; a second field 2 run discards the first.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown fields are skipped so the rest of the message still reads.
                    source.SkipField();
                    break;
                }
            }
            // Covers the empty-body case, where no field created the instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserItemDictionaryMessage(), source); }
            // Always called, even for an empty message, after all fields have been read.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes EntityDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.Items.EntityDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Called before writing, so keys and values reflect the hook's result.
            obj.BeforeProtbufSerialize();
            // Exact-type guard; a derived EntityDictionaryMessage throws here.
            if (obj.GetType() != typeof(global::Belsavel.Items.EntityDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.EntityDictionaryMessage), obj.GetType()); }
            // A null keys array writes nothing for field 1.
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Tag byte 0x08 followed by the varint key; 127 fits in one byte (7F), while
                    // 128 takes two (80 01).
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                foreach (global::Belsavel.Items.EntityMessage item in obj.values)
                {
                    // A null EntityMessage is omitted from the stream.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // The token ties this StartSubItem to the matching EndSubItem that
                        // completes the length prefix.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The EntityMessage overload writes the element body inside that prefix.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads EntityDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.Items.EntityDictionaryMessage Read(global::Belsavel.Items.EntityDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Loop ends on a zero field number at the end of the enclosing scope.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // A passed-in instance is filled in place; a null one is created on the first
                // field.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.EntityDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed keys: one length-delimited field holding all varints; 0A 02 7F 01
                    // gives {127, 1}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            // Each ReadInt32 consumes one varint of the packed payload.
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys continue while TryReadFieldHeader keeps matching field 1.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Gathers the keys into an array of exactly the count read.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // EntityMessage values are collected one nested message per field 2 entry.
                    System.Collections.Generic.List<global::Belsavel.Items.EntityMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.EntityMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each element has its own length prefix, opened before reading.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The EntityMessage reader builds the element within the sub-item limit.
                        global::Belsavel.Items.EntityMessage item = Read((global::Belsavel.Items.EntityMessage)null, source);
                        // Closes the element and restores the outer limit for the next header
                        // check.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.EntityMessage[] values = new global::Belsavel.Items.EntityMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Any earlier values array is replaced, not extended.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unrecognized field numbers.
                    source.SkipField();
                    break;
                }
            }
            // An empty body still produces an instance here.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.EntityDictionaryMessage(), source); }
            // The hook runs last, with both arrays in their final state.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes ItemDictionaryMessage: BeforeProtbufSerialize first fills keys and values from data,
        /// then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook prepares keys and values before the guard and the writes below.
            obj.BeforeProtbufSerialize();
            // Only ItemDictionaryMessage itself is handled; subtypes throw.
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // One header per key; keys {2, 4} become 08 02 08 04.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // Each ItemMessage becomes a separate length-delimited field 2.
                foreach (global::Belsavel.Items.ItemMessage item in obj.values)
                {
                    // Nulls are skipped, so a null at index 0 makes the reader pair the first key
                    // with what was the second value.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        // Finalizing the sub-item marks where this element's bytes end.
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ItemDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.Items.ItemDictionaryMessage Read(global::Belsavel.Items.ItemDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // A zero header number closes the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance appears only when a field is seen; empty bodies are handled after
                // the loop.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed form detected by wire type 2 on the key field.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Limits reading to the packed payload's declared length.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Keeps reading varints while packed bytes remain.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked form: one header per key, read while field 1 repeats.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Both forms end in one exact-length key array.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Message values always arrive with one header each.
                    System.Collections.Generic.List<global::Belsavel.Items.ItemMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Opens the length-delimited region for this ItemMessage.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Reads the element within that region through the ItemMessage overload.
                        global::Belsavel.Items.ItemMessage item = Read((global::Belsavel.Items.ItemMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.ItemMessage[] values = new global::Belsavel.Items.ItemMessage[list.Count];
                    list.CopyTo(values, 0);
                    // A later field 2 run overwrites this array.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown numbers are skipped without touching keys or values.
                    source.SkipField();
                    break;
                }
            }
            // Makes the result non-null when no field was present.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemDictionaryMessage(), source); }
            // The hook always runs once, after reading ends.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes ItemLootDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.Loot.ItemLootDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook fills in the arrays first; this runs even if the subtype check then throws.
            obj.BeforeProtbufSerialize();
            // Rejects any subclass before emitting a byte of this object.
            if (obj.GetType() != typeof(global::Belsavel.Loot.ItemLootDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.ItemLootDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Field 1 varints, one header each; key 0 still costs two bytes, 08 00.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // ItemLootMessage values are written as nested messages under field 2.
                foreach (global::Belsavel.Loot.ItemLootMessage item in obj.values)
                {
                    // A null element is omitted, leaving keys and values out of step after that
                    // point.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // Starts the length prefix; the token is needed to close it.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The ItemLootMessage writer fills the sub-item body.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ItemLootDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.Loot.ItemLootDictionaryMessage Read(global::Belsavel.Loot.ItemLootDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Stops when the reader returns a zero field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Creates and registers the instance on demand.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.ItemLootDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Wire type 2 here means the keys came packed.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Bounds the reader to the packed key bytes.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each iteration decodes one varint until the bound is reached.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Otherwise keys are read one header at a time.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Converted to an exact-size array; an empty packed run gives int[0].
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any keys set by an earlier run or by the caller's instance.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.Loot.ItemLootMessage> list = new System.Collections.Generic.List<global::Belsavel.Loot.ItemLootMessage>();
                    // Collects nested ItemLootMessage entries in wire order.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each entry is length-delimited and must be opened before reading.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The element is read inside the opened region by the matching overload.
                        global::Belsavel.Loot.ItemLootMessage item = Read((global::Belsavel.Loot.ItemLootMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Loot.ItemLootMessage[] values = new global::Belsavel.Loot.ItemLootMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Overwrites values; runs are not concatenated.
                    obj.values = values;
                    break;
                }
                default:
                    // Other field numbers are skipped.
                    source.SkipField();
                    break;
                }
            }
            // Empty message case: create the instance so the hook can run.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.ItemLootDictionaryMessage(), source); }
            // Runs once with the final arrays.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes ActiveOrdersDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Prepares keys and values before writing; also reached when this map is nested inside
            // UserActiveOrdersPerBoardDictionaryMessage, since that writer calls this method per
            // element.
            obj.BeforeProtbufSerialize();
            // Exact type only; a subclass throws before any field is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), obj.GetType()); }
            // String keys here, so field 1 uses wire type 2 instead of a varint.
            if (obj.keys != null)
            {
                foreach (string item in obj.keys)
                {
                    // A null string key is skipped, dropping one entry from the key run.
                    if (item != null)
                    {
                        // Tag 0x0A, then the UTF-8 length and bytes; key "ab" is 0A 02 61 62.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // OrderMessage values are nested messages under field 2.
                foreach (global::Belsavel.OrderBoard.OrderMessage item in obj.values)
                {
                    // Null orders are not written, which shifts the later values against their
                    // keys.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The OrderMessage overload writes the order's body inside the sub-item.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ActiveOrdersDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped.
        /// </summary>
        private static global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage Read(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Zero means the end of this message, or of its sub-item when nested in the per-board
            // map.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Created on first field if the caller passed null, as the per-board reader below
                // does for each element.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // Strings cannot be packed, so only the repeated-header form is read.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // Remembers field 1 so the run stops at the first non-matching header.
                    int fieldNumber = source.FieldNumber;
                    // Reads the first key before probing for another; "a" then "b" from 0A 01 61
                    // 0A 01 62.
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // Exact-length copy of the collected keys.
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // A later field 1 run replaces these keys.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.OrderBoard.OrderMessage> list = new System.Collections.Generic.List<global::Belsavel.OrderBoard.OrderMessage>();
                    // Each field 2 entry is one length-delimited OrderMessage.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The OrderMessage reader consumes only that element's bytes.
                        global::Belsavel.OrderBoard.OrderMessage item = Read((global::Belsavel.OrderBoard.OrderMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.OrderBoard.OrderMessage[] values = new global::Belsavel.OrderBoard.OrderMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values; a repeated run keeps only its own elements.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips fields this map does not define.
                    source.SkipField();
                    break;
                }
            }
            // Guarantees a non-null instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage(), source); }
            // The hook sees the finished arrays; nested inside the per-board map, it runs for each
            // inner map before the outer map's own hook.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes UserActiveOrdersPerBoardDictionaryMessage: BeforeProtbufSerialize first fills keys
        /// and values from data, then keys go out as field 1 and values as field 2, one header per
        /// element.
        /// </summary>
        private static void Write(global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The outer hook runs first; each inner map's hook then runs as the loop below writes
            // it.
            obj.BeforeProtbufSerialize();
            // Subclasses are rejected before any byte is written.
            if (obj.GetType() != typeof(global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Int keys as individual varints; keys {1, 2} become 08 01 08 02.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // Each value is itself an ActiveOrdersDictionaryMessage, so every element is a
                // full map with its own keys and values.
                foreach (global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage item in obj.values)
                {
                    // A null inner map is skipped and the pairing shifts for later entries.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // Opens the length prefix that will enclose the whole inner map.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Resolves to the ActiveOrdersDictionaryMessage writer above, which runs
                        // that map's BeforeProtbufSerialize and its subtype check, then writes its
                        // string keys and orders inside this sub-item.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads UserActiveOrdersPerBoardDictionaryMessage: field 1 into keys and field 2 into values,
        /// then AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage Read(global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Loop ends at a zero header number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Instance is created on the first field if none was passed.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed keys arrive as one wire-type-2 field; 0A 02 01 02 gives {1, 2}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Confines the reader to the packed bytes.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue switches the wire type to Variant so ReadInt32 decodes each
                        // entry.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys, read while headers still carry field 1.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Single exact-length array from either branch.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage> list = new System.Collections.Generic.List<global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage>();
                    // Each field 2 entry is a nested map.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // The inner map's bytes are bounded by its length prefix.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Calls the ActiveOrdersDictionaryMessage reader above with null, so it
                        // creates the inner map on its first field or after its loop and runs that
                        // map's AfterProtobufDeserialize before returning it here.
                        global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage item = Read((global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage)null, source);
                        // Back to the outer level; the next header belongs to this map again.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage[] values = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values with the inner maps read in this run.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown outer fields are skipped.
                    source.SkipField();
                    break;
                }
            }
            // Non-null result even for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), source); }
            // Runs after every inner map has already been rebuilt by its own hook.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventRewardTierDictionaryMessage: BeforeProtbufSerialize first fills keys and
        /// values from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook decides the arrays; it runs before the subtype guard.
            obj.BeforeProtbufSerialize();
            // Exact type required; a subclass throws.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Field 1 varints, one per key; a key of 3 is 08 03.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // ItemQuantityListMessage values become length-delimited field 2 entries.
                foreach (global::Belsavel.Items.ItemQuantityListMessage item in obj.values)
                {
                    // Null lists are omitted, so the value run may be shorter than the key run.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The ItemQuantityListMessage overload writes the element's body.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads GlobalEventRewardTierDictionaryMessage: field 1 into keys and field 2 into values,
        /// then AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends when ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Lazy creation and registration of the instance.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed detection for keys by wire type.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Decodes varints until the packed length is exhausted.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Repeated-header form, read while field 1 continues.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // The key array is sized exactly to the count read.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityListMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityListMessage>();
                    // Each field 2 entry holds one nested ItemQuantityListMessage.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The element reader stays within that entry's length prefix.
                        global::Belsavel.Items.ItemQuantityListMessage item = Read((global::Belsavel.Items.ItemQuantityListMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.ItemQuantityListMessage[] values = new global::Belsavel.Items.ItemQuantityListMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Overwrites values; earlier runs are dropped.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips field numbers other than 1 and 2.
                    source.SkipField();
                    break;
                }
            }
            // Covers a body with no fields at all.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), source); }
            // The hook runs after the last field has been consumed.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillLeaderboardRewardDictionaryMessage: BeforeProtbufSerialize first fills
        /// keys and values from data, then keys go out as field 1 and values as field 2, one header per
        /// element.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Called first, so the hook fixes both arrays before anything is written.
            obj.BeforeProtbufSerialize();
            // Throws on a subtype before this object emits any bytes.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Each key is a separate varint field with tag 0x08.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // PuzzleItemRewardListMessage values are nested messages under field 2.
                foreach (global::Belsavel.Puzzle.PuzzleItemRewardListMessage item in obj.values)
                {
                    // Skipping a null element shifts every later value by one index against the
                    // keys.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The PuzzleItemRewardListMessage writer fills the sub-item.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads KingOfTheHillLeaderboardRewardDictionaryMessage: field 1 into keys and field 2 into
        /// values, then AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated
        /// numbers are accepted packed or unpacked.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads headers until a zero field number ends the message.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is built and noted when the first field arrives.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Wire type 2 on the key field selects the packed path.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each loop pass reads one varint from the packed bytes.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys, one header per key.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length key array from whichever form arrived.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardListMessage> list = new System.Collections.Generic.List<global::Belsavel.Puzzle.PuzzleItemRewardListMessage>();
                    // Reward lists are collected one nested message per field 2 entry.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Read through the PuzzleItemRewardListMessage overload inside the entry's
                        // bounds.
                        global::Belsavel.Puzzle.PuzzleItemRewardListMessage item = Read((global::Belsavel.Puzzle.PuzzleItemRewardListMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Puzzle.PuzzleItemRewardListMessage[] values = new global::Belsavel.Puzzle.PuzzleItemRewardListMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values; a second run would discard this one.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown fields are consumed and ignored.
                    source.SkipField();
                    break;
                }
            }
            // Creates the instance when the body was empty.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardRewardDictionaryMessage(), source); }
            // Runs with final arrays, exactly once per read.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes AssetMetaInfoDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::AssetMetaInfoDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook runs before the exact-type check and before any write.
            obj.BeforeProtbufSerialize();
            // Only AssetMetaInfoDictionaryMessage itself is accepted.
            if (obj.GetType() != typeof(global::AssetMetaInfoDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AssetMetaInfoDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                // String keys; a null array writes no field 1.
                foreach (string item in obj.keys)
                {
                    // A null key is dropped from the run, so later keys move down one index.
                    if (item != null)
                    {
                        // Tag 0x0A then length and UTF-8 bytes; "id" becomes 0A 02 69 64.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // AssetMetaInfoMessage values are written as nested messages.
                foreach (global::Belsavel.Core.AssetMetaInfoMessage item in obj.values)
                {
                    if (item != null)
                    {
                        // One length-delimited field 2 per non-null element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads AssetMetaInfoDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped.
        /// </summary>
        private static global::AssetMetaInfoDictionaryMessage Read(global::AssetMetaInfoDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Stops at the first zero header number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Created on the first field when the caller passed null.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::AssetMetaInfoDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // String keys have no packed form, so only repeated headers are handled.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // TryReadFieldHeader continues only for this number, leaving any other header
                    // for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces keys; a non-consecutive second run keeps only its own keys.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Collects nested AssetMetaInfoMessage elements.
                    System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage> list = new System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read within its own length prefix by the matching
                        // overload.
                        global::Belsavel.Core.AssetMetaInfoMessage item = Read((global::Belsavel.Core.AssetMetaInfoMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Core.AssetMetaInfoMessage[] values = new global::Belsavel.Core.AssetMetaInfoMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Overwrites values with this run's elements.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips fields not defined for this map.
                    source.SkipField();
                    break;
                }
            }
            // Non-null instance even without any field.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::AssetMetaInfoDictionaryMessage(), source); }
            // The hook runs after all fields are read.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToDoubleDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToDoubleDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook prepares keys and values before writing.
            obj.BeforeProtbufSerialize();
            // Subtypes are rejected before output starts.
            if (obj.GetType() != typeof(global::IntToDoubleDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToDoubleDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Int keys as individual varints under tag 0x08.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // Values are doubles, written with no null check since double cannot be null.
            if (obj.values != null)
            {
                // One header per value, so each double costs nine bytes: a tag and eight payload
                // bytes.
                foreach (double item in obj.values)
                {
                    // Tag byte 0x11 is field 2 with wire type 1 ((2 << 3) | 1 = 17).
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
                    // Eight little-endian IEEE 754 bytes; 1.0 becomes 11 00 00 00 00 00 00 F0 3F.
                    ProtoBuf.ProtoWriter.WriteDouble(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads IntToDoubleDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToDoubleDictionaryMessage Read(global::IntToDoubleDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends on a zero field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToDoubleDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Keys may arrive packed, signalled by wire type 2.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Varints are read until the packed length runs out.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // Unpacked keys, one header each.
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // A later field 1 run replaces these keys.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<double> list = new System.Collections.Generic.List<double>();
                    // Wire type 2 on the double field means packed: one length, then 8-byte values
                    // back to back.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Confines reading to the packed doubles.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing Fixed64 makes each ReadDouble take exactly eight bytes; a length
                        // of 16 yields two doubles.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, source))
                        {
                            // Values are appended in wire order.
                            list.Add(source.ReadDouble());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked doubles: each has its own 0x11 header, matching what the writer
                        // above emits.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadDouble());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // One exact-length array regardless of encoding.
                    double[] values = new double[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any earlier values array.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown fields are skipped.
                    source.SkipField();
                    break;
                }
            }
            // Creates the instance when no field was read.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToDoubleDictionaryMessage(), source); }
            // The hook runs after both arrays are final.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToFloatDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToFloatDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook runs before the type guard and the writes.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::IntToFloatDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToFloatDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Each key is one 0x08 header plus its varint.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // float values need no null check.
                foreach (float item in obj.values)
                {
                    // Tag 0x15 is field 2 with wire type 5, fixed 32-bit ((2 << 3) | 5 = 21).
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                    // Four little-endian IEEE 754 bytes; 1.0f becomes 15 00 00 80 3F.
                    ProtoBuf.ProtoWriter.WriteSingle(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads IntToFloatDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToFloatDictionaryMessage Read(global::IntToFloatDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads until the reader returns field number zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToFloatDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed keys are recognized by wire type 2.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Otherwise keys are read one header at a time.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Collects float values from either encoding.
                    System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Opens the packed float region.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Fixed32 makes each ReadSingle consume four bytes; a packed length of 12
                        // yields three floats.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list.Add(source.ReadSingle());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked floats, each behind its own 0x15 header.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadSingle());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length float array.
                    float[] values = new float[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any previous values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unrecognized field numbers.
                    source.SkipField();
                    break;
                }
            }
            // Guarantees an instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToFloatDictionaryMessage(), source); }
            // Runs once, after all fields are consumed.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToIntArrayDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToIntArrayDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook prepares the arrays before anything is written.
            obj.BeforeProtbufSerialize();
            // Subclasses throw before any output.
            if (obj.GetType() != typeof(global::IntToIntArrayDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToIntArrayDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Keys as separate varints; key 9 is 08 09.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // Each value is an IntArrayMessage, written as its own nested message.
                foreach (global::IntArrayMessage item in obj.values)
                {
                    // A null array element is omitted, shifting later values against keys.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The IntArrayMessage overload writes the element inside the length
                        // prefix.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads IntToIntArrayDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToIntArrayDictionaryMessage Read(global::IntToIntArrayDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Ends at a zero field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToIntArrayDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed key run, recognized by wire type 2.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys, one header each.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Nested IntArrayMessage elements, one per field 2 entry.
                    System.Collections.Generic.List<global::IntArrayMessage> list = new System.Collections.Generic.List<global::IntArrayMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Opens each element's length-delimited region.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The element is read within that region by the IntArrayMessage overload.
                        global::IntArrayMessage item = Read((global::IntArrayMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::IntArrayMessage[] values = new global::IntArrayMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values; separate runs are not merged.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips fields other than 1 and 2.
                    source.SkipField();
                    break;
                }
            }
            // Ensures a non-null instance when the body is empty.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToIntArrayDictionaryMessage(), source); }
            // The hook sees final keys and values.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToIntDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToIntDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook runs first and supplies both arrays.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::IntToIntDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToIntDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Key varints under tag 0x08.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // Values are ints too, so both runs are varints, distinguished only by field number.
            if (obj.values != null)
            {
                // No null check is needed for int values.
                foreach (int item in obj.values)
                {
                    // Tag 0x10 is field 2 as a varint ((2 << 3) | 0 = 16); keys {1} with values
                    // {-1} give 08 01 10 followed by ten bytes for -1, since WriteInt32
                    // sign-extends negatives.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads IntToIntDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToIntDictionaryMessage Read(global::IntToIntDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads until a zero header.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToIntDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Keys may come packed; 0A 02 01 02 gives {1, 2}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys when the wire type is Variant.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Values may also be packed, independently of how the keys came.
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A packed value run such as 12 02 0A 14 yields {10, 20}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue switches to Variant before each ReadInt32.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked values, one 0x10 header each, as the writer above produces.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length value array from either branch.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown fields are skipped.
                    source.SkipField();
                    break;
                }
            }
            // Creates the instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToIntDictionaryMessage(), source); }
            // The hook runs after both runs are read.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToStringArrayDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToStringArrayDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Hook output is what gets written.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::IntToStringArrayDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToStringArrayDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Keys as separate varint fields.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // Each StringArrayMessage is written as its own nested message.
                foreach (global::StringArrayMessage item in obj.values)
                {
                    if (item != null)
                    {
                        // Null elements are skipped, shifting later values.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The StringArrayMessage overload writes the element's body.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads IntToStringArrayDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToStringArrayDictionaryMessage Read(global::IntToStringArrayDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads until ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToStringArrayDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Packed keys via wire type 2.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked keys, one header each.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Nested StringArrayMessage elements are collected in order.
                    System.Collections.Generic.List<global::StringArrayMessage> list = new System.Collections.Generic.List<global::StringArrayMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each element's length prefix bounds its read.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The StringArrayMessage overload reads inside that bound.
                        global::StringArrayMessage item = Read((global::StringArrayMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::StringArrayMessage[] values = new global::StringArrayMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces values with this run.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unknown fields.
                    source.SkipField();
                    break;
                }
            }
            // Instance is created if no field appeared.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToStringArrayDictionaryMessage(), source); }
            // The hook runs last.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes IntToStringDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::IntToStringDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook prepares keys and values first.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::IntToStringDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntToStringDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (int item in obj.keys)
                {
                    // Int keys as varints, one header each.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            if (obj.values != null)
            {
                // String values may be null, unlike the int keys.
                foreach (string item in obj.values)
                {
                    // A null string value is dropped, so values can end up shorter than keys.
                    if (item != null)
                    {
                        // Tag 0x12 then the length and bytes; "ok" becomes 12 02 6F 6B.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads IntToStringDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::IntToStringDictionaryMessage Read(global::IntToStringDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Ends on a zero header.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToStringDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Keys may arrive packed.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Or one header per key.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // String values have no packed form, so only repeated headers are read.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // The run continues while headers keep carrying field 2.
                    int fieldNumber = source.FieldNumber;
                    // The first value is read before probing for the next header.
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // Exact-length string array.
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips other field numbers.
                    source.SkipField();
                    break;
                }
            }
            // Non-null instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntToStringDictionaryMessage(), source); }
            // The hook sees final arrays.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes StringToBoolDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::StringToBoolDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook decides what is written; it runs before the type guard.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::StringToBoolDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::StringToBoolDictionaryMessage), obj.GetType()); }
            // String keys; a null array emits nothing for field 1.
            if (obj.keys != null)
            {
                foreach (string item in obj.keys)
                {
                    // A null key is skipped and later keys shift down an index.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // bool values cannot be null, so every entry is written.
                foreach (bool item in obj.values)
                {
                    // Tag 0x10 marks field 2 as a varint.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    // A bool is a single varint byte, so true is 10 01 and false is 10 00.
                    ProtoBuf.ProtoWriter.WriteBoolean(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads StringToBoolDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::StringToBoolDictionaryMessage Read(global::StringToBoolDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads headers until zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToBoolDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // String keys, read only in repeated-header form.
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // TryReadFieldHeader stops the run at the first header that is not field 1.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // bools are varints, so they may come packed.
                    System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
                    // A packed run such as 12 02 01 00 yields {true, false}.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue sets Variant so ReadBoolean decodes each byte.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadBoolean());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked bools, one 0x10 header each.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadBoolean());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length bool array.
                    bool[] values = new bool[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces any earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unknown fields.
                    source.SkipField();
                    break;
                }
            }
            // Ensures a non-null instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToBoolDictionaryMessage(), source); }
            // Runs once, after all fields.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes StringToFloatDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::StringToFloatDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook prepares keys and values before writing.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::StringToFloatDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::StringToFloatDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (string item in obj.keys)
                {
                    if (item != null)
                    {
                        // Tag 0x0A, length, then UTF-8 bytes per key.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // float values always write; there is no null to skip.
                foreach (float item in obj.values)
                {
                    // Tag 0x15 then four bytes; 0.5f becomes 15 00 00 00 3F.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                    ProtoBuf.ProtoWriter.WriteSingle(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads StringToFloatDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::StringToFloatDictionaryMessage Read(global::StringToFloatDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Stops at a zero field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToFloatDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // String keys, repeated-header form only.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    // Float values, packed or not.
                    System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
                    // A packed run has wire type 2 and a length that is a multiple of four bytes.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Fixed32 makes each ReadSingle consume four bytes.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                        {
                            list.Add(source.ReadSingle());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked floats, each behind a 0x15 header.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadSingle());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length float array.
                    float[] values = new float[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unrecognized fields.
                    source.SkipField();
                    break;
                }
            }
            // Creates the instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToFloatDictionaryMessage(), source); }
            // The hook runs after both arrays are set.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes StringToIntDictionaryMessage: BeforeProtbufSerialize first fills keys and values from
        /// data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::StringToIntDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The hook runs before the guard and the writes.
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(global::StringToIntDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::StringToIntDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                foreach (string item in obj.keys)
                {
                    if (item != null)
                    {
                        // One length-delimited field 1 per non-null key.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // int values need no null check.
                foreach (int item in obj.values)
                {
                    // Tag 0x10, varint wire type.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    // Value 150 encodes as 10 96 01.
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads StringToIntDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped. Repeated numbers are
        /// accepted packed or unpacked.
        /// </summary>
        private static global::StringToIntDictionaryMessage Read(global::StringToIntDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Reads until a zero header.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToIntDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // String keys are read only as repeated headers.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // Int values may come packed.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Bounds reading to the packed payload.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Decodes varints until the payload is used.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Unpacked values, one 0x10 header each.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Exact-length int array.
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unknown fields.
                    source.SkipField();
                    break;
                }
            }
            // Non-null instance for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToIntDictionaryMessage(), source); }
            // The hook sees final keys and values.
            obj.AfterProtobufDeserialize();
            return obj;
        }

        /// <summary>
        /// Writes StringToStringDictionaryMessage: BeforeProtbufSerialize first fills keys and values
        /// from data, then keys go out as field 1 and values as field 2, one header per element.
        /// </summary>
        private static void Write(global::StringToStringDictionaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Runs first so the arrays written below are the hook's output.
            obj.BeforeProtbufSerialize();
            // Exact type only; a subclass throws before output.
            if (obj.GetType() != typeof(global::StringToStringDictionaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::StringToStringDictionaryMessage), obj.GetType()); }
            if (obj.keys != null)
            {
                // Keys under tag 0x0A, one per non-null string.
                foreach (string item in obj.keys)
                {
                    // A null key is dropped, shifting later keys against values.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
            if (obj.values != null)
            {
                // Values under tag 0x12, with the same null handling as keys.
                foreach (string item in obj.values)
                {
                    // Either side losing a null entry breaks positional pairing from that index
                    // on.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads StringToStringDictionaryMessage: field 1 into keys and field 2 into values, then
        /// AfterProtobufDeserialize rebuilds data. Other fields are skipped.
        /// </summary>
        private static global::StringToStringDictionaryMessage Read(global::StringToStringDictionaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Stops at a zero field number.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToStringDictionaryMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // Neither field can be packed, so both use the repeated-header loop.
                    int fieldNumber = source.FieldNumber;
                    // For 0A 01 61 12 01 62 this reads "a", sees field 2, and stops with keys
                    // {"a"}.
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // A later field 1 run replaces these keys.
                    obj.keys = values;
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // Field 2 uses the same run rule as field 1.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces earlier values.
                    obj.values = values;
                    break;
                }
                default:
                    // Skips unknown field numbers.
                    source.SkipField();
                    break;
                }
            }
            // Creates the instance when the body held no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringToStringDictionaryMessage(), source); }
            // The hook runs after both arrays are final.
            obj.AfterProtobufDeserialize();
            return obj;
        }
    }
}
