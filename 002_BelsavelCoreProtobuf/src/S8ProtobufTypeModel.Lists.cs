/*
 * Serializes and deserializes wrapper messages that each hold a single repeated field 1 named
 * values, using protobuf-net's low-level ProtoWriter and ProtoReader directly. Each Write overload
 * emits one field-1 entry per element, skipping null references. For message elements it brackets
 * a call to the element type's own Write overload between StartSubItem and EndSubItem, so each
 * element is length-prefixed. Each Read overload loops over field headers until the reader reports
 * 0, gathers each run of consecutive field-1 entries into a List, and stores that run as a new
 * array in values. Elements are read through the element overloads with a null target, so every
 * element is a fresh instance.
 */
namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the CellBoard, Items, Loot and LimitedTimeEvents list messages (one repeated field 1, read into values).</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes CellCraftQueueListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.CellCraftQueueListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type test throws through ThrowUnexpectedSubtype for any subclass of
            // CellCraftQueueListMessage, because this overload only encodes the base layout. It
            // also means obj must not be null: calling GetType on a null reference throws
            // NullReferenceException before anything reaches dest.
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.CellCraftQueueListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CellCraftQueueListMessage), obj.GetType()); }
            // A null values array writes nothing, so the message body is empty. An empty array
            // produces the same bytes, and a reader cannot tell the two apart.
            if (obj.values != null)
            {
                foreach (global::Belsavel.CellBoard.CellCraftQueueMessage item in obj.values)
                {
                    // Null elements are dropped rather than encoded. Worked example: values of [a,
                    // null, b] writes two field-1 entries. Reading them back yields an array of
                    // length 2, in which b has moved from index 2 to index 1.
                    if (item != null)
                    {
                        // Field 1 uses the String (length-delimited) wire type because each
                        // element is an embedded message whose byte length precedes its body.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        // StartSubItem opens the length-delimited region for the element. The
                        // token it returns must be handed to EndSubItem after the nested Write, in
                        // strict nesting order, or the writer's bookkeeping for the enclosing
                        // message is left unbalanced.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Overload resolution on the static type CellCraftQueueMessage selects
                        // that element's Write method in this class, which fills the region opened
                        // above.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads CellCraftQueueListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.CellCraftQueueListMessage Read(global::Belsavel.CellBoard.CellCraftQueueListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 when the current message ends, either at the end of the
            // stream or at the end of the sub-item region a caller opened. The loop therefore
            // stops exactly at this message's boundary.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily on the first header and registered with
                // NoteObject before any field is read into it. When the caller passes an existing
                // obj, that object is filled in place instead.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellCraftQueueListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // A new list is started for each run of field-1 entries. The array stored
                    // below therefore holds only this run, and it replaces any values obj already
                    // had rather than appending to them.
                    System.Collections.Generic.List<global::Belsavel.CellBoard.CellCraftQueueMessage> list = new System.Collections.Generic.List<global::Belsavel.CellBoard.CellCraftQueueMessage>();
                    // The field number is captured here because TryReadFieldHeader needs it to
                    // decide whether the next header continues the same repeated run. Inside case
                    // 1 it is always 1.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the nested Read sees its own end as header 0.
                        // EndSubItem then restores the outer limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the element overload produce a new
                        // CellCraftQueueMessage for every entry. Existing elements of obj.values
                        // are never merged into.
                        global::Belsavel.CellBoard.CellCraftQueueMessage item = Read((global::Belsavel.CellBoard.CellCraftQueueMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // Sizing the array to list.Count gives values exactly one slot per entry read
                    // in this run, with no spare capacity.
                    global::Belsavel.CellBoard.CellCraftQueueMessage[] values = new global::Belsavel.CellBoard.CellCraftQueueMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown field numbers are consumed and discarded, so writing the object back
                    // out will not reproduce them.
                    source.SkipField();
                    break;
                }
            }
            // This is reached only when the message had no fields at all and no obj was passed in.
            // An empty body still returns a new, registered instance rather than null, with values
            // as the constructor left it.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellCraftQueueListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CellBoardItemListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.CellBoardItemListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Throws for any runtime type other than CellBoardItemListMessage itself, so a derived
            // instance cannot be written through this overload even though the compiler accepts it
            // as an argument.
            if (obj.GetType() != typeof(global::Belsavel.Items.CellBoardItemListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.CellBoardItemListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.Items.CellBoardItemMessage item in obj.values)
                {
                    // Only non-null CellBoardItemMessage elements produce output. Each one costs a
                    // field-1 header, a length prefix and the element's own bytes.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The element is written between the StartSubItem and EndSubItem calls, so
                        // the length prefix covers exactly what this nested Write produces.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads CellBoardItemListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Items.CellBoardItemListMessage Read(global::Belsavel.Items.CellBoardItemListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // Each pass of the outer loop handles one header. The case 1 branch drains every
            // consecutive field-1 header itself before control returns here.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.CellBoardItemListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.Items.CellBoardItemMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.CellBoardItemMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so a new CellBoardItemMessage
                        // is added even when its body is empty.
                        global::Belsavel.Items.CellBoardItemMessage item = Read((global::Belsavel.Items.CellBoardItemMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.CellBoardItemMessage[] values = new global::Belsavel.Items.CellBoardItemMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Assigning the new array discards values from an earlier run or from an obj
                    // the caller passed in. For example, two separated runs of two and then three
                    // entries leave values with length 3.
                    obj.values = values;
                    break;
                }
                default:
                    // SkipField uses the wire type of the unknown field to advance past all of it,
                    // keeping the reader aligned on the next header.
                    source.SkipField();
                    break;
                }
            }
            // Guarantees a non-null result when the message body contains no headers.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.CellBoardItemListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemListMessage (fields 1 values). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // The check runs before any header is written, so a rejected subtype leaves dest
            // untouched by this call.
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Elements are written in array order, and Read rebuilds them in that same order
                // because entries are added to the list as they arrive.
                foreach (global::Belsavel.Items.ItemMessage item in obj.values)
                {
                    if (item != null)
                    {
                        // Writes tag 1 with wire type String. The element bytes follow only after
                        // StartSubItem below has set up the length framing.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ItemListMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.Items.ItemListMessage Read(global::Belsavel.Items.ItemListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Because creation happens inside the loop, a caller-supplied obj is never
                // replaced; only a null one is.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.Items.ItemMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The ItemMessage overload reads up to the limit set by StartSubItem.
                        // EndSubItem then checks that the reader stopped at that boundary.
                        global::Belsavel.Items.ItemMessage item = Read((global::Belsavel.Items.ItemMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.ItemMessage[] values = new global::Belsavel.Items.ItemMessage[list.Count];
                    list.CopyTo(values, 0);
                    // The run's array becomes the whole of values. Elements from any earlier array
                    // are not carried over.
                    obj.values = values;
                    break;
                }
                default:
                    // Fields other than 1 do not affect the result except for being consumed.
                    source.SkipField();
                    break;
                }
            }
            // Covers the empty-body case so callers always receive an ItemListMessage.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemQuantityListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemQuantityListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // An ItemQuantityListMessage subtype is rejected here rather than written with only
            // its base fields.
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemQuantityListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemQuantityListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.Items.ItemQuantityMessage item in obj.values)
                {
                    // Every non-null element gets a field-1 entry, even if its own Write emits no
                    // bytes. In that case the length prefix is zero, and Read still creates an
                    // instance for it.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Calls the ItemQuantityMessage overload of Write. This list overload does
                        // not inspect the element's fields itself.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads ItemQuantityListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Items.ItemQuantityListMessage Read(global::Belsavel.Items.ItemQuantityListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Registration happens at most once per call, because obj is non-null after the
                // first header.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemQuantityListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // Worked example of a single run: three consecutive field-1 entries add three
                    // ItemQuantityMessage instances to this list, which then becomes a
                    // three-element array.
                    System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> list = new System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Belsavel.Items.ItemQuantityMessage item = Read((global::Belsavel.Items.ItemQuantityMessage)null, source);
                        // EndSubItem must follow the nested Read before the next header is tested,
                        // because TryReadFieldHeader has to see the bytes after this element's
                        // region.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Items.ItemQuantityMessage[] values = new global::Belsavel.Items.ItemQuantityMessage[list.Count];
                    list.CopyTo(values, 0);
                    // values receives a new array on every run, so a reference to the old array
                    // held elsewhere keeps the old contents.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // An input with no fields produces a fresh ItemQuantityListMessage here.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemQuantityListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootDropListMessage (fields 1 values). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootDropListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // A subclass of LootDropListMessage is refused by the exact-type comparison.
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootDropListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootDropListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Elements are typed as BaseLootDropMessage, so the Write call below resolves to
                // the BaseLootDropMessage overload by static type, not by the runtime type of each
                // element.
                foreach (global::Belsavel.Loot.BaseLootDropMessage item in obj.values)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Element encoding is left entirely to that overload. This method
                        // contributes only the field-1 header and the length framing around it.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LootDropListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Loot.LootDropListMessage Read(global::Belsavel.Loot.LootDropListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Creating the object on the first header means an empty LootDropListMessage body
                // never allocates inside the loop; the fallback after the loop covers it.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.Loot.BaseLootDropMessage> list = new System.Collections.Generic.List<global::Belsavel.Loot.BaseLootDropMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Reads through the BaseLootDropMessage Read overload with a null target,
                        // and whatever instance that overload returns is added to the list
                        // unchanged.
                        global::Belsavel.Loot.BaseLootDropMessage item = Read((global::Belsavel.Loot.BaseLootDropMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Loot.BaseLootDropMessage[] values = new global::Belsavel.Loot.BaseLootDropMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Overwrites values with this run only.
                    obj.values = values;
                    break;
                }
                default:
                    // Any non-1 field, including ones a newer sender might add, is consumed and
                    // lost on re-serialization.
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootEntryListMessage (fields 1 values). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootEntryListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootEntryListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootEntryListMessage), obj.GetType()); }
            // When values is null the loop is skipped and the message is written with no fields.
            // Reading those bytes leaves values unassigned.
            if (obj.values != null)
            {
                foreach (global::Belsavel.Loot.LootEntryMessage item in obj.values)
                {
                    if (item != null)
                    {
                        // Each LootEntryMessage is framed with its own header and length, so
                        // entries can be read back one by one in the order they were written.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LootEntryListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Loot.LootEntryListMessage Read(global::Belsavel.Loot.LootEntryListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Passing an existing LootEntryListMessage into Read fills that object rather than
                // a new one.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootEntryListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.Loot.LootEntryMessage> list = new System.Collections.Generic.List<global::Belsavel.Loot.LootEntryMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The length prefix read just before this call bounds the nested Read, so
                        // fields of one LootEntryMessage cannot be mistaken for later entries of
                        // the list.
                        global::Belsavel.Loot.LootEntryMessage item = Read((global::Belsavel.Loot.LootEntryMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // The array length equals the number of entries in the run. For example, four
                    // consecutive field-1 entries give an array of length 4.
                    global::Belsavel.Loot.LootEntryMessage[] values = new global::Belsavel.Loot.LootEntryMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Ensures a LootEntryListMessage is returned even for zero-length input.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootEntryListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootPoolListMessage (fields 1 values). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootPoolListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootPoolListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootPoolListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Iterates the array as it stands when the loop starts, writing LootPoolMessage
                // elements in index order.
                foreach (global::Belsavel.Loot.LootPoolMessage item in obj.values)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Writes the LootPoolMessage fields inside the region, and the length
                        // prefix is settled when EndSubItem runs.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LootPoolListMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Loot.LootPoolListMessage Read(global::Belsavel.Loot.LootPoolListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop runs only while a header is available. A stream holding only unknown fields
            // therefore still yields an obj, but its values are never assigned.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootPoolListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.Loot.LootPoolMessage> list = new System.Collections.Generic.List<global::Belsavel.Loot.LootPoolMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each pass builds one new LootPoolMessage from its length-delimited
                        // region.
                        global::Belsavel.Loot.LootPoolMessage item = Read((global::Belsavel.Loot.LootPoolMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.Loot.LootPoolMessage[] values = new global::Belsavel.Loot.LootPoolMessage[list.Count];
                    list.CopyTo(values, 0);
                    // A later run of field 1 in the same body would replace this array again, so
                    // only the last run survives.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Fallback for an empty body.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootPoolListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LimitedTimeEventListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Each LimitedTimeEventMessage in values is visited once, and nulls are filtered
                // by the test below.
                foreach (global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage item in obj.values)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Control and the dest writer pass to the LimitedTimeEventMessage
                        // overload. It must write only inside the open sub-item, or the token
                        // closed next would not match.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LimitedTimeEventListMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // A LimitedTimeEventListMessage is constructed only if the caller did not supply
                // one.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A null target again, so each decoded event is a distinct new object.
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage item = Read((global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage[] values = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Only elements of this run are kept. Earlier contents of obj.values are
                    // dropped.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a registered, empty-bodied instance when there were no headers.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LimitedTimeEventProgressListMessage (fields 1 values). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Progress entries are written in array order.
                foreach (global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage item in obj.values)
                {
                    // A null entry in the middle of the array disappears from the encoded form.
                    // Worked example: [p, null] comes back as [p].
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Delegates to the LimitedTimeEventProgressMessage writer inside the
                        // length-delimited region.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads LimitedTimeEventProgressListMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Decodes one progress entry, limited to its own length-delimited region.
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage item = Read((global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[] values = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage[list.Count];
                    list.CopyTo(values, 0);
                    // The run replaces obj.values as a whole.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventProgressListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventLeaderboardTeamListMessage (fields 1 values). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of GlobalEventLeaderboardTeamListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage item in obj.values)
                {
                    if (item != null)
                    {
                        // Team entries share the list's field number 1 and differ only in their
                        // framed bodies.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads GlobalEventLeaderboardTeamListMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Only the first header creates and registers the object.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each team entry becomes a new GlobalEventLeaderboardTeamMessage, with no
                        // merge into existing ones.
                        global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage item = Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // The final array keeps entries in wire order, which is the order Write
                    // produced from the source array minus nulls.
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage[] values = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.values = values;
                    break;
                }
                default:
                    // Skips any field other than the team list.
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventLeaderboardUserListMessage (fields 1 values). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of GlobalEventLeaderboardUserListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage item in obj.values)
                {
                    // Null users are omitted, so the count read back equals the number of non-null
                    // entries written.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The user element's own Write fills the sub-item.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads GlobalEventLeaderboardUserListMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Reads one user entry bounded by its length prefix.
                        global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage item = Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage[] values = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces obj.values with the users of this run.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Handles a body with no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GlobalEventProgressListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of GlobalEventProgressListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage item in obj.values)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Writes the GlobalEventProgressMessage body between the sub-item calls.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads GlobalEventProgressListMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // obj stays null until a header is actually read.
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each progress element comes back as a separate new instance.
                        global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage item = Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage[] values = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage[list.Count];
                    list.CopyTo(values, 0);
                    obj.values = values;
                    break;
                }
                default:
                    // Unknown fields are skipped without failing the read.
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillBracketListMessage (fields 1 values). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of KingOfTheHillBracketListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage item in obj.values)
                {
                    // Null brackets are left out of the encoding.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Bracket encoding is delegated to the KingOfTheHillBracketMessage
                        // overload.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads KingOfTheHillBracketListMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // One bracket is read per field-1 entry.
                        global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage item = Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage[] values = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage[list.Count];
                    list.CopyTo(values, 0);
                    // The assignment drops any brackets held before this run.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillEventProgressListMessage (fields 1 values). Scalars are always written,
        /// zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of KingOfTheHillEventProgressListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage item in obj.values)
                {
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // Writes one progress element inside its length-delimited region.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads KingOfTheHillEventProgressListMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Reads one KingOfTheHillEventProgressMessage from its region.
                        global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage item = Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage[] values = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Stores only this run's entries.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            // Returns a new instance when the body had no fields.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes KingOfTheHillLeaderboardUserListMessage (fields 1 values). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects runtime subtypes of KingOfTheHillLeaderboardUserListMessage.
            if (obj.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage), obj.GetType()); }
            if (obj.values != null)
            {
                foreach (global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage item in obj.values)
                {
                    // Null users are skipped, shifting later positions down on read.
                    if (item != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The user element's overload writes its fields inside the region opened
                        // above.
                        Write(item, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads KingOfTheHillLeaderboardUserListMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage> list = new System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each user is decoded into a new instance.
                        global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage item = Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage[] values = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces the users array with this run.
                    obj.values = values;
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes IntArrayMessage (fields 1 values). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::IntArrayMessage obj, ProtoBuf.ProtoWriter dest)
        {
            // As with the message lists, the exact-type check runs before anything is written and
            // throws for a derived IntArrayMessage.
            if (obj.GetType() != typeof(global::IntArrayMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntArrayMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Every int is written, zero and negative values included. There is no null filter
                // because int elements cannot be null.
                foreach (int item in obj.values)
                {
                    // The write is always unpacked: each value gets its own field-1 header with
                    // wire type Variant. Worked example: values [1, 300] produces the bytes 08 01
                    // 08 AC 02, where the tag byte 08 is (1 << 3) | 0.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    // WriteInt32 uses the plain varint form. A negative value is sign-extended and
                    // takes ten bytes, while values from 0 to 127 take one byte.
                    ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
        }

        /// <summary>
        /// Reads IntArrayMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// Repeated numbers are accepted packed or unpacked.
        /// </summary>
        private static global::IntArrayMessage Read(global::IntArrayMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntArrayMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    // One list is built per arrival at case 1 from the outer loop. A packed block
                    // and an unpacked run each build their own list.
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A String wire type on field 1 signals the packed form, in which one
                    // length-delimited block holds many varints with no per-value headers.
                    if (source.WireType == ProtoBuf.WireType.String)
                    {
                        // Opens the packed block so that HasSubValue can detect its end from the
                        // length prefix.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue returns true while bytes remain inside the packed block, and
                        // each ReadInt32 consumes one varint. Worked example: the block 03 01 02
                        // 03 after a 0A header yields [1, 2, 3].
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        // Closes the block and returns the reader to the outer message. No
                        // TryReadFieldHeader follows, so any further field-1 entry is handled by a
                        // new pass of the outer loop, and its array replaces this one.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // The unpacked form: each value carries its own Variant header, and
                        // consecutive headers are gathered into the same list.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // The first value is read without a header check because the outer
                            // loop has already consumed its header.
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // Worked example of mixed input: a packed block [1, 2] followed by an unpacked
                    // 3 takes two passes through case 1, so values ends as [3].
                    int[] values = new int[list.Count];
                    list.CopyTo(values, 0);
                    obj.values = values;
                    break;
                }
                default:
                    // Fields other than 1 are skipped, whatever their wire type.
                    source.SkipField();
                    break;
                }
            }
            // Empty input still yields an IntArrayMessage instance.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntArrayMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes StringArrayMessage (fields 1 values). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::StringArrayMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::StringArrayMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::StringArrayMessage), obj.GetType()); }
            if (obj.values != null)
            {
                // Strings are written in array order.
                foreach (string item in obj.values)
                {
                    // Null strings are dropped the same way null message elements are, so array
                    // positions after a null shift down by one when read back.
                    if (item != null)
                    {
                        // Strings use the String wire type. WriteString emits the UTF-8 byte
                        // length followed by those bytes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads StringArrayMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::StringArrayMessage Read(global::StringArrayMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringArrayMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    // Only the header-per-value form is handled here. There is no packed branch as
                    // in the int reader, since each string already needs its own length prefix.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // ReadString reads the length prefix and decodes that many UTF-8 bytes
                        // into one element.
                        list.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    string[] values = new string[list.Count];
                    list.CopyTo(values, 0);
                    // Replaces the array, so strings from an earlier run or from a caller-supplied
                    // obj are not kept.
                    obj.values = values;
                    break;
                }
                default:
                    // Any field other than 1 is consumed and ignored.
                    source.SkipField();
                    break;
                }
            }
            // Returns a fresh StringArrayMessage when the body contained no headers.
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::StringArrayMessage(), source); }
            return obj;
        }
    }
}
