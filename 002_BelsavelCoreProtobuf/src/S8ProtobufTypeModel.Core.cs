/*
 * Converts a fixed set of game message types to and from the protocol buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read overload
 * per type. Each Write first rejects any subclass, then emits the fields in ascending field-number
 * order, bracketing every nested message with StartSubItem and EndSubItem and calling the overload
 * for the nested type. Each Read loops over field headers until the reader reports the end of the
 * current message. It creates the instance only when a field arrives, appends repeated fields onto
 * arrays the instance already holds, and skips unknown fields. Dictionary-like types travel as
 * separate repeated keys and values fields (1 and 2). Every change-event type carries its
 * ChangeEventMessage in field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        /// <summary>
        /// Writes an AppStringsMessage as two repeated string fields: every non-null keys entry as
        /// field 1, then every non-null values entry as field 2, each entry with its own
        /// length-delimited header. The hook runs first, so whatever it leaves in keys and values
        /// is what gets written. Example: keys {"a", null, "b"} produces two field-1 records, so a
        /// reader rebuilds keys with length 2, not 3.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.AppStringsMessage obj, ProtoWriter writer) {
            // The hook runs before the exact-type check, so it also runs on an instance that the
            // check then rejects with an exception.
            obj.BeforeProtbufSerialize();
            // Exact-type check. A derived instance throws here instead of being written with only
            // the base type's fields, because this overload writes nothing beyond keys and values.
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.AppStringsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.AppStringsMessage), obj.GetType());
            // The array reference is read once into a local, and the loop works on that snapshot.
            // A null array writes no field-1 records at all, which a reader cannot tell apart from
            // an empty array.
            string[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(string item in val_keys) {
                    // A protobuf string record cannot carry null, so null elements are dropped. On
                    // the wire, later elements move down one position for each dropped entry.
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // The values array is written after all keys, under field number 2, with the same
            // null-dropping rule. The two arrays are written independently, so the number of
            // records for each depends only on that array's own non-null count.
            string[] val_values = obj.values;
            if(val_values != null) {
                foreach(string item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
        }
        /// <summary>
        /// Rebuilds an AppStringsMessage from the current message or sub-item. When obj is passed
        /// in, decoded strings are appended to its existing arrays instead of replacing them. When
        /// obj is null, an instance is created on the first field, or at the end if no field
        /// arrives, so the method never returns null. AfterProtobufDeserialize runs exactly once,
        /// after the last field has been applied.
        /// </summary>
        private static Belsavel.Core.GameContext.AppStringsMessage Read(Belsavel.Core.GameContext.AppStringsMessage obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the sub-item
            // the reader is confined to, which ends the loop. Any positive value is the next field
            // number, and the reader is left positioned on that field's payload.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                // Creation waits until a field is actually seen. NoteObject then registers the new
                // instance with the reader before any of its fields are filled, so the reader's
                // object tracking already knows it while nested data is decoded.
                if(obj == null) {
                    Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        string[] oldValues = obj.keys;
                        List<string> list = new List<string>();
                        // Gathers one run of consecutive field-1 records in a single pass.
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number, so the loop stops at the first different field and leaves
                        // that field for the outer loop.
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        // Merges instead of replacing. With 2 existing keys and a run of 3 new
                        // ones, a 5-element array is allocated, with the old entries at indexes
                        // 0–1 and the new ones at 2–4. Keys split into several runs by other
                        // fields come through here once per run, each appending in arrival order.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        string[] values = new string[oldLength + list.Count];
                        // Skipping the copy when oldLength is 0 also covers a null oldValues,
                        // which would otherwise throw.
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        // Field 2 uses the same gather-and-append scheme for values. Keys and
                        // values are merged separately, so each array grows only with its own
                        // records, and a message carrying only field 2 leaves keys untouched.
                        string[] oldValues = obj.values;
                        List<string> list = new List<string>();
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        string[] values = new string[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    // Unknown field numbers are skipped according to their wire type, so input
                    // containing extra fields still decodes. The skipped contents are discarded
                    // and cannot be recovered from the object.
                    default:
                        source.SkipField();
                        break;
                }
            }
            // A message with no fields at all still produces a fresh instance here, so callers
            // always get a non-null object, with its arrays left as the constructor set them.
            if(obj == null) {
                Belsavel.Core.GameContext.AppStringsMessage created = new Belsavel.Core.GameContext.AppStringsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // The hook sees the fully merged arrays, whether the instance was passed in or created
            // above.
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a PrefabPreloadMapMessage. Keys go out as repeated strings under field 1. Each
        /// non-null PrefabPreloadInfoMessage in values goes out as a nested length-delimited record
        /// under field 2. Null keys and null values are dropped separately, so the number of
        /// records in each field can differ from the array lengths.
        /// </summary>
        private static void Write(Belsavel.Core.Initialization.PrefabPreloadMapMessage obj, ProtoWriter writer) {
            obj.BeforeProtbufSerialize();
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.PrefabPreloadMapMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PrefabPreloadMapMessage), obj.GetType());
            string[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(string item in val_keys) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // Element type here is a message, not a string. Each element is written as its own
            // nested record, and all elements share field number 2.
            Belsavel.Core.Initialization.PrefabPreloadInfoMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.Initialization.PrefabPreloadInfoMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can emit
                    // the length prefix for the element's bytes. The inner Write call binds at
                    // compile time to the PrefabPreloadInfoMessage overload, based on the declared
                    // type of item.
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        /// <summary>
        /// Reads a PrefabPreloadMapMessage with the same lazy creation, merge-by-append and hook
        /// rules as the string map reader. Field 2 holds nested PrefabPreloadInfoMessage records
        /// instead of strings. Elements are decoded one sub-item at a time and appended after
        /// whatever values the instance already had.
        /// </summary>
        private static Belsavel.Core.Initialization.PrefabPreloadMapMessage Read(Belsavel.Core.Initialization.PrefabPreloadMapMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Initialization.PrefabPreloadMapMessage created = new Belsavel.Core.Initialization.PrefabPreloadMapMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        string[] oldValues = obj.keys;
                        List<string> list = new List<string>();
                        // FieldNumber is captured before the first element so the do-while can
                        // keep matching it after the nested reads have moved the reader forward.
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        string[] values = new string[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        Belsavel.Core.Initialization.PrefabPreloadInfoMessage[] oldValues = obj.values;
                        List<Belsavel.Core.Initialization.PrefabPreloadInfoMessage> list = new List<Belsavel.Core.Initialization.PrefabPreloadInfoMessage>();
                        int field = source.FieldNumber;
                        do {
                            // Each element is its own length-delimited sub-item. The token
                            // confines the nested Read to that element's bytes, so the nested loop
                            // sees ReadFieldHeader return 0 at the element's end, and EndSubItem
                            // hands the reader back to this message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested reader build a new element for every
                            // record, so existing elements in obj.values are never merged into.
                            // They are only kept ahead of the new ones.
                            Belsavel.Core.Initialization.PrefabPreloadInfoMessage item = Read((Belsavel.Core.Initialization.PrefabPreloadInfoMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        // Example: obj.values already holding 1 element plus a run of 2 decoded
                        // elements gives a 3-element array, with the old element at index 0.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.Initialization.PrefabPreloadInfoMessage[] values = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.Initialization.PrefabPreloadMapMessage created = new Belsavel.Core.Initialization.PrefabPreloadMapMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a SharedQuestProgressMapMessage, whose keys are ints. Keys go out unpacked, one
        /// varint record per element under field 1. Value types cannot be null, so every element is
        /// written, including zeros. Values are nested QuestProgressMessage records under field 2,
        /// with null elements skipped.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, ProtoWriter writer) {
            obj.BeforeProtbufSerialize();
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.SharedQuestProgressMapMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.SharedQuestProgressMapMessage), obj.GetType());
            int[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(int item in val_keys) {
                    // The unpacked layout written here matches the reader's first branch. The
                    // reader also accepts the packed layout, so data in either form reads back the
                    // same way.
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            Belsavel.Core.GameContext.QuestProgressMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.GameContext.QuestProgressMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        /// <summary>
        /// Reads a SharedQuestProgressMapMessage. Int keys are accepted packed or unpacked, and
        /// QuestProgressMessage values are read as fresh nested elements. Both arrays grow by
        /// appending onto any existing contents. The instance is created lazily, and
        /// AfterProtobufDeserialize runs once at the end.
        /// </summary>
        private static Belsavel.Core.GameContext.SharedQuestProgressMapMessage Read(Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.SharedQuestProgressMapMessage created = new Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        int[] oldValues = obj.keys;
                        List<int> list = new List<int>();
                        // Int keys may arrive in either layout. A non-String wire type means
                        // unpacked: one header per value, gathered while the same field number
                        // repeats. The String wire type means packed: one length-delimited block
                        // of back-to-back varints. Example: keys 3, 7 and 300 packed arrive under
                        // a single field-1 header and yield three ints from one block.
                        if(source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt32());
                            } while(source.TryReadFieldHeader(field));
                        } else {
                            // The token limits reading to the block's declared length. HasSubValue
                            // then reports whether any bytes are left in that block, and
                            // EndSubItem returns the reader to the enclosing message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // An empty packed block (length 0) adds nothing. The merge below then
                            // copies the old keys into a new array of the same length.
                            while(ProtoReader.HasSubValue(WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        // Both layouts fill the same list, so packed and unpacked runs can be
                        // mixed across one message, and all of them append in arrival order onto
                        // any keys obj already had.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        int[] values = new int[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        Belsavel.Core.GameContext.QuestProgressMessage[] oldValues = obj.values;
                        List<Belsavel.Core.GameContext.QuestProgressMessage> list = new List<Belsavel.Core.GameContext.QuestProgressMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // QuestProgressMessage elements are always read fresh, with null
                            // passed in, and are never merged into an existing element at the same
                            // index.
                            Belsavel.Core.GameContext.QuestProgressMessage item = Read((Belsavel.Core.GameContext.QuestProgressMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.QuestProgressMessage[] values = new Belsavel.Core.GameContext.QuestProgressMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.SharedQuestProgressMapMessage created = new Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a TrackingPreferenceMessage. String keys go out under field 1 and nested
        /// TrackingPreferenceDetailsMessage values under field 2. Output is all keys followed by
        /// all values, never interleaved, so a reader of this output sees at most one run of each
        /// field. Null entries in either array are skipped.
        /// </summary>
        private static void Write(Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, ProtoWriter writer) {
            obj.BeforeProtbufSerialize();
            if(obj.GetType() != typeof(Belsavel.Core.AppConstants.TrackingPreferenceMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppConstants.TrackingPreferenceMessage), obj.GetType());
            string[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(string item in val_keys) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // Every element gets its own length prefix, produced around the
                    // TrackingPreferenceDetailsMessage overload, so an element that writes no
                    // fields still takes two bytes: the tag and a zero length.
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        /// <summary>
        /// Reads a TrackingPreferenceMessage. It accepts the two runs the writer produces, and also
        /// repeated or interleaved runs, because each run is appended onto the arrays already
        /// present. Field numbers other than 1 and 2 are skipped. AfterProtobufDeserialize runs
        /// after the loop and after the empty-input fallback.
        /// </summary>
        private static Belsavel.Core.AppConstants.TrackingPreferenceMessage Read(Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AppConstants.TrackingPreferenceMessage created = new Belsavel.Core.AppConstants.TrackingPreferenceMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        string[] oldValues = obj.keys;
                        List<string> list = new List<string>();
                        // String keys have only the unpacked branch here. Strings are
                        // length-delimited themselves, so each key always arrives with its own
                        // header.
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        string[] values = new string[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[] oldValues = obj.values;
                        List<Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage> list = new List<Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element's nested read is bounded by its sub-item token. A
                            // nested reader that stops early still leaves the outer reader at the
                            // right place once EndSubItem runs.
                            Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage item = Read((Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[] values = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.AppConstants.TrackingPreferenceMessage created = new Belsavel.Core.AppConstants.TrackingPreferenceMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a FacebookFriendPlayingGameDictionaryMessage as string keys under field 1 and
        /// nested FacebookFriendPlayingGameMessage values under field 2. BeforeProtbufSerialize
        /// runs first, so any array it builds or refreshes is what gets emitted. Null keys and null
        /// values are each dropped without a placeholder.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage obj, ProtoWriter writer) {
            obj.BeforeProtbufSerialize();
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage), obj.GetType());
            string[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(string item in val_keys) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // A null values array writes no field-2 records. After a read into a new instance,
            // values then stays at its constructor default, not an empty array.
            Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        /// <summary>
        /// Reads a FacebookFriendPlayingGameDictionaryMessage. String keys and nested values are
        /// each gathered per run and appended to existing arrays. A missing field leaves that array
        /// as it was. Unknown fields are skipped, and the post-read hook runs once after the loop.
        /// </summary>
        private static Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage Read(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage created = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        string[] oldValues = obj.keys;
                        List<string> list = new List<string>();
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        // Allocation is exact: every run allocates a new array of old length plus
                        // run length. Keys split into k runs therefore cause k allocations and
                        // copies.
                        string[] values = new string[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] oldValues = obj.values;
                        List<Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage> list = new List<Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each decoded FacebookFriendPlayingGameMessage is a new object. Only
                            // the array is extended, never an element inside it.
                            Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage item = Read((Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] values = new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage created = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a QuestDictionaryMessage with int keys as unpacked varints under field 1 and
        /// nested QuestMessage values under field 2. Every int key is written, including 0. A null
        /// QuestMessage entry is skipped.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestDictionaryMessage obj, ProtoWriter writer) {
            obj.BeforeProtbufSerialize();
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestDictionaryMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestDictionaryMessage), obj.GetType());
            int[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(int item in val_keys) {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    // WriteInt32 uses a plain varint. A negative key is sign-extended to 64 bits
                    // and takes 10 bytes, while small positive keys take one byte each.
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            Belsavel.Core.GameContext.QuestMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.GameContext.QuestMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
        /// <summary>
        /// Reads a QuestDictionaryMessage. Keys are accepted in packed or unpacked form, values are
        /// fresh QuestMessage elements, and both arrays are appended onto any existing contents.
        /// AfterProtobufDeserialize runs last, on either the passed-in or the created instance.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestDictionaryMessage Read(Belsavel.Core.GameContext.QuestDictionaryMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestDictionaryMessage created = new Belsavel.Core.GameContext.QuestDictionaryMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        int[] oldValues = obj.keys;
                        List<int> list = new List<int>();
                        // Branches on the wire type of the field-1 record just read. This is the
                        // only place the layout is decided, and it is decided again for every run
                        // of field 1.
                        if(source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt32());
                            } while(source.TryReadFieldHeader(field));
                        } else {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Reads varints until the packed block is used up. Example: a block of
                            // length 3 holding 1, 2 and 3 yields three keys, after which
                            // HasSubValue reports no more data.
                            while(ProtoReader.HasSubValue(WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        int[] values = new int[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.keys = values;
                        break;
                    }
                    case 2: {
                        Belsavel.Core.GameContext.QuestMessage[] oldValues = obj.values;
                        List<Belsavel.Core.GameContext.QuestMessage> list = new List<Belsavel.Core.GameContext.QuestMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // QuestMessage elements are read through the same QuestMessage
                            // overload that QuestListMessage uses.
                            Belsavel.Core.GameContext.QuestMessage item = Read((Belsavel.Core.GameContext.QuestMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.QuestMessage[] values = new Belsavel.Core.GameContext.QuestMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.QuestDictionaryMessage created = new Belsavel.Core.GameContext.QuestDictionaryMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            obj.AfterProtobufDeserialize();
            return obj;
        }
        /// <summary>
        /// Writes a QuestListMessage as a single repeated field 1 of nested QuestMessage records.
        /// Unlike the map types above, no BeforeProtbufSerialize call is made here. Null elements
        /// are skipped, so the written count equals the number of non-null entries.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestListMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestListMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestListMessage), obj.GetType());
            Belsavel.Core.GameContext.QuestMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(Belsavel.Core.GameContext.QuestMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem receives the element so the writer can frame it. The inner
                    // Write resolves to the QuestMessage overload.
                    SubItemToken token1 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        /// <summary>
        /// Reads a QuestListMessage. Each run of field-1 records is appended onto any existing
        /// values array. Unknown fields are skipped. Unlike the map readers, no
        /// AfterProtobufDeserialize call follows, so the returned object gets no post-read step.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestListMessage Read(Belsavel.Core.GameContext.QuestListMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestListMessage created = new Belsavel.Core.GameContext.QuestListMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        Belsavel.Core.GameContext.QuestMessage[] oldValues = obj.values;
                        List<Belsavel.Core.GameContext.QuestMessage> list = new List<Belsavel.Core.GameContext.QuestMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            Belsavel.Core.GameContext.QuestMessage item = Read((Belsavel.Core.GameContext.QuestMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            // Elements are added in the order their records appear, so the array
                            // order matches the order in the input.
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.QuestMessage[] values = new Belsavel.Core.GameContext.QuestMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.values = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            // Empty input still yields a new QuestListMessage, with values left as the constructor
            // set it.
            if(obj == null) {
                Belsavel.Core.GameContext.QuestListMessage created = new Belsavel.Core.GameContext.QuestListMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes an AddCellChangeEventMessage. Like every change-event type below, field 1 holds
        /// its ChangeEventMessage as a nested record, written only when non-null. This type writes
        /// nothing else, so an instance whose ChangeEventMessage is null produces an empty record.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.AddCellChangeEventMessage obj, ProtoWriter writer) {
            // The exact-type check runs before any output, so a rejected subclass leaves nothing
            // partly written for this object.
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.AddCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.AddCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                // Calls the ChangeEventMessage overload, chosen from the local's declared type.
                // The shared event data travels as its own nested record, not as inline fields.
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads an AddCellChangeEventMessage. The only known field, 1, is decoded into the
        /// instance's current ChangeEventMessage, and every other field is skipped. The result is
        /// never null, and no post-read hook is called.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.AddCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.AddCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.AddCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddCellChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // The sub-item token confines the nested read to field 1's declared
                        // length, so the nested loop ends at that boundary instead of consuming
                        // this message's later fields.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // The existing value, possibly null, is handed to the ChangeEventMessage
                        // reader so that it can fill it in place or create one. A second field-1
                        // record is therefore decoded into the same instance the first one
                        // produced.
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        // A null result keeps whatever ChangeEventMessage was already set instead
                        // of clearing it.
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            // A zero-length record still produces an instance, with ChangeEventMessage left as the
            // constructor set it.
            if(obj == null) {
                Belsavel.Core.ChangeEvents.AddCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes an AddExperienceChangeEventMessage: only the nested ChangeEventMessage under
        /// field 1. Example size: a ChangeEventMessage that encodes to 5 bytes gives a 7-byte
        /// record. That is one tag byte for field 1 with wire type String, one length byte, and the
        /// 5 payload bytes.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads an AddExperienceChangeEventMessage. Field 1 is merged into the existing
        /// ChangeEventMessage, and any other field number is skipped by its wire type. The instance
        /// is created on the first field, or after the loop when the input is empty.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage Read(Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        // Assigning only non-null results means a failed or empty nested read
                        // never erases an existing value.
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddExperienceChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes an AddWallDecoChangeEventMessage, which carries no fields of its own, only the
        /// shared ChangeEventMessage under field 1. When that member is null, the type check is the
        /// only work done and zero bytes are produced.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads an AddWallDecoChangeEventMessage. Decoding mirrors the other single-field events:
        /// the nested field 1 is bounded by a sub-item, unknown fields are skipped, and empty input
        /// yields a new instance.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // Starting the sub-item before reading is required. Without it, the nested
                        // reader would treat the rest of the outer message as its own fields.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a BuyAllConstructablePartsChangeEventMessage as a single nested field 1. No hook
        /// runs before writing, and a subclass instance throws instead of being serialized.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a BuyAllConstructablePartsChangeEventMessage. When obj is supplied, its
        /// ChangeEventMessage is updated in place through the nested reader instead of being
        /// replaced wholesale.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage Read(Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        // Skipping keeps the reader aligned. A field this type does not know is
                        // consumed whole, so the next ReadFieldHeader starts at a real header.
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAllConstructablePartsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a BuyAllItemsChangeEventMessage. Field 1 is the only output and is emitted only
        /// when ChangeEventMessage is set, so a default instance serializes to an empty byte
        /// sequence.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a BuyAllItemsChangeEventMessage. It loops until the end of the current message,
        /// decoding field 1 into ChangeEventMessage and discarding all other fields.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage Read(Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            // Reached with obj still null only when no field header was read, either because the
            // caller passed null or because the message was empty.
            if(obj == null) {
                Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAllItemsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a BuyAndStoreItemChangeEventMessage as the nested ChangeEventMessage under field
        /// 1, with the length prefix produced by the writer around the ChangeEventMessage overload.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a BuyAndStoreItemChangeEventMessage. The nested field 1 is decoded through the
        /// ChangeEventMessage reader into the existing value, other fields are skipped, and the
        /// result is never null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage Read(Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyAndStoreItemChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a BuyItemChangeEventMessage. Only the shared ChangeEventMessage is written, as
        /// field 1, so every detail carried by this event rides inside that nested record.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a BuyItemChangeEventMessage. Field 1 repeated in the input is decoded each time
        /// into the same ChangeEventMessage instance, because the current value is passed back in.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage Read(Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.BuyItemChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a CellChangeEventMessage, again just the nested ChangeEventMessage under field 1.
        /// The tag byte for field 1 with wire type String is (1 &lt;&lt; 3) | 2 = 10.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.CellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.CellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.CellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a CellChangeEventMessage. A fresh instance is created and registered with
        /// NoteObject on the first header, before field 1 is decoded into it.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.CellChangeEventMessage Read(Belsavel.Core.ChangeEvents.CellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.CellChangeEventMessage created = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.CellChangeEventMessage created = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a CompleteExpiredQuestChangeEventMessage, with field 1 as the only field and
        /// emitted only for a non-null ChangeEventMessage.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a CompleteExpiredQuestChangeEventMessage. There is no AfterProtobufDeserialize
        /// step for the change-event types, so the returned object is exactly what the field loop
        /// produced.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage Read(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage created = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage created = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a ConnectionErrorChangeEventMessage: the nested ChangeEventMessage under field 1,
        /// then logEventName as a plain string under field 2. Each is written only when non-null,
        /// so the output can hold zero, one or two records.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            // A null logEventName writes nothing, and an empty string still writes a field-2
            // record with length 0, so the two stay distinguishable on the wire.
            string val_logEventName = obj.logEventName;
            if(val_logEventName != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_logEventName, writer);
            }
        }
        /// <summary>
        /// Reads a ConnectionErrorChangeEventMessage. Field 1 merges into the existing
        /// ChangeEventMessage, field 2 replaces logEventName, and other fields are skipped. When
        /// field 2 appears more than once, the last value wins.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage Read(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage created = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        String value = source.ReadString();
                        // logEventName is assigned only for a non-null read, so input without
                        // field 2 leaves any existing logEventName in place.
                        if(value != null)
                            obj.logEventName = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage created = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a DebugCurrencyChangeEventMessage with three fields. The nested
        /// ChangeEventMessage goes under field 1 and the nested GameCurrencyAmountGroupMessage
        /// under field 2, each only when non-null. isCost is a varint under field 3 and is always
        /// written, so false still costs two bytes: a tag byte and a 0.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.Currency.GameCurrencyAmountGroupMessage val_currencyAmount = obj.currencyAmount;
            if(val_currencyAmount != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_currencyAmount, writer);
                Write(val_currencyAmount, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
            // No default-value suppression applies to scalars in these writers. Every bool and int
            // field is emitted even when it holds false or 0.
            bool val_isCost = obj.isCost;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isCost, writer);
        }
        /// <summary>
        /// Reads a DebugCurrencyChangeEventMessage. Both nested fields are merged into their
        /// current values through their own readers, and isCost is overwritten by the last field-3
        /// record. Unknown fields are skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage Read(Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage created = new Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // currencyAmount is passed in so that decoding can update an existing
                        // GameCurrencyAmountGroupMessage. A null result leaves the old one in
                        // place.
                        Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(obj.currencyAmount, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.currencyAmount = value;
                        break;
                    }
                    case 3:
                        // ReadBoolean decodes the varint so that 0 means false. With field 3
                        // missing, isCost keeps whatever the instance already held.
                        obj.isCost = source.ReadBoolean();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage created = new Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a DebugSetUserLevelChangeEventMessage: the nested ChangeEventMessage under field
        /// 1 when present, then level as an int32 varint under field 2, always. Example: level 25
        /// takes two bytes, tag 16 and value 25, while a negative level takes 11 bytes.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_level = obj.level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_level, writer);
        }
        /// <summary>
        /// Reads a DebugSetUserLevelChangeEventMessage. Field 1 merges into ChangeEventMessage,
        /// field 2 overwrites level, and anything else is skipped. If field 2 is absent, level
        /// keeps its prior value.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage Read(Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage created = new Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        // ReadInt32 accepts the 10-byte sign-extended form, so negative levels
                        // written by the matching Write come back unchanged.
                        obj.level = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage created = new Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a DevicePerformanceStatsChangeEventMessage: the nested ChangeEventMessage under
        /// field 1, then averageFrameRate and frameRateDeviation as 4-byte floats under fields 2
        /// and 3, then numberOfSamples and zoomLevel as varints under fields 4 and 5. Every scalar
        /// is written on every call.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            float val_averageFrameRate = obj.averageFrameRate;
            // Fixed32 stores the float's 4 IEEE bytes without any variable-length step. Each float
            // field is therefore always 5 bytes with its tag, whatever the value, NaN included.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_averageFrameRate, writer);
            float val_frameRateDeviation = obj.frameRateDeviation;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_frameRateDeviation, writer);
            int val_numberOfSamples = obj.numberOfSamples;
            // Integers switch to varint encoding. Example: numberOfSamples 100 takes one tag byte
            // plus one value byte, while 200 needs two value bytes because it exceeds 127.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_numberOfSamples, writer);
            int val_zoomLevel = obj.zoomLevel;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_zoomLevel, writer);
        }
        /// <summary>
        /// Reads a DevicePerformanceStatsChangeEventMessage. Each scalar case overwrites its member
        /// with the last value seen, field 1 merges into the nested ChangeEventMessage, and unknown
        /// fields are skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage Read(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage created = new Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        // ReadSingle expects the Fixed32 layout that Write produces.
                        obj.averageFrameRate = source.ReadSingle();
                        break;
                    case 3:
                        obj.frameRateDeviation = source.ReadSingle();
                        break;
                    case 4:
                        obj.numberOfSamples = source.ReadInt32();
                        break;
                    case 5:
                        obj.zoomLevel = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage created = new Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a DiscardStoredItemChangeEventMessage, which has nothing beyond the shared nested
        /// ChangeEventMessage under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a DiscardStoredItemChangeEventMessage. Field 1 is decoded inside its own sub-item,
        /// so a malformed nested length is detected within that frame and not in the outer loop.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage Read(Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage created = new Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a DynamicNoticeGiftChangeEventMessage as one optional nested record under field
        /// 1. An instance of a subclass is refused by the exact-type check before anything is
        /// written.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a DynamicNoticeGiftChangeEventMessage. The instance is created lazily, field 1 is
        /// merged into ChangeEventMessage, and any other field number is consumed and discarded.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage Read(Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage created = new Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage created = new Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a FertilizeBuildingChangeEventMessage. Field 1 is the only output, and only when
        /// ChangeEventMessage is non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a FertilizeBuildingChangeEventMessage. A non-null obj passed by the caller is
        /// filled in place and returned, so the caller's reference and the result are the same
        /// object.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage Read(Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage created = new Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage created = new Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a FertilizeCraftChangeEventMessage: just the nested shared ChangeEventMessage
        /// under field 1, framed with a length prefix.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a FertilizeCraftChangeEventMessage, decoding field 1 into ChangeEventMessage and
        /// skipping the rest. The loop ends when ReadFieldHeader reaches the end of the current
        /// frame.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a GrantRewardedVideoAdsRewardChangeEventMessage with ten fields: the nested
        /// ChangeEventMessage under field 1, eight int32 varints, and rewardType as a string under
        /// field 7. The ints are always written. ChangeEventMessage and rewardType are written only
        /// when non-null. Fields go out strictly in number order, 1 to 10.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_bucketId = obj.bucketId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_bucketId, writer);
            int val_placementId = obj.placementId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_placementId, writer);
            int val_sequenceId = obj.sequenceId;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_sequenceId, writer);
            int val_startTimestamp = obj.startTimestamp;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_startTimestamp, writer);
            int val_sequenceIndex = obj.sequenceIndex;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_sequenceIndex, writer);
            // rewardType is the one optional scalar. A null value omits field 7 entirely, so a
            // reader keeps its existing rewardType.
            string val_rewardType = obj.rewardType;
            if(val_rewardType != null) {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(val_rewardType, writer);
            }
            int val_rewardId = obj.rewardId;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_rewardId, writer);
            int val_quantity = obj.quantity;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_quantity, writer);
            int val_rewardTime = obj.rewardTime;
            // The tag for field 10 with wire type Varint is (10 << 3) | 0 = 80, still a single
            // byte. Field numbers from 16 upward would need two tag bytes.
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_rewardTime, writer);
        }
        /// <summary>
        /// Reads a GrantRewardedVideoAdsRewardChangeEventMessage. The nested field 1 is merged,
        /// each int field is overwritten by the last occurrence, rewardType is replaced only by a
        /// non-null read, and unknown fields are skipped. Field order in the input does not matter,
        /// because each record is dispatched by its own number.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage Read(Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage created = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        obj.bucketId = source.ReadInt32();
                        break;
                    case 3:
                        obj.placementId = source.ReadInt32();
                        break;
                    case 4:
                        obj.sequenceId = source.ReadInt32();
                        break;
                    case 5:
                        // startTimestamp is stored as a 32-bit int, and ReadInt32 reads it without
                        // any unit or range conversion.
                        obj.startTimestamp = source.ReadInt32();
                        break;
                    case 6:
                        obj.sequenceIndex = source.ReadInt32();
                        break;
                    case 7: {
                        String value = source.ReadString();
                        // A non-null check guards the string assignment, just as for logEventName
                        // in the connection-error event.
                        if(value != null)
                            obj.rewardType = value;
                        break;
                    }
                    case 8:
                        obj.rewardId = source.ReadInt32();
                        break;
                    case 9:
                        obj.quantity = source.ReadInt32();
                        break;
                    case 10:
                        obj.rewardTime = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage created = new Belsavel.Core.ChangeEvents.GrantRewardedVideoAdsRewardChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a HarvestCraftChangeEventMessage as the nested ChangeEventMessage under field 1,
        /// and nothing else.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a HarvestCraftChangeEventMessage. When field 1 is missing, ChangeEventMessage
        /// stays as constructed or as the caller supplied it.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.HarvestCraftChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes an InfiniteEnergyChangeEventMessage. Only the shared event data is serialized,
        /// through the ChangeEventMessage overload inside a length-delimited field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads an InfiniteEnergyChangeEventMessage. The field-1 sub-item is opened and closed
        /// around the nested read, unknown fields are skipped, and the method returns a non-null
        /// instance.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage Read(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage created = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage created = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a LiveReplayKitChangeEventMessage as one optional nested record under field 1.
        /// With a null ChangeEventMessage, the caller's enclosing frame gets a zero-length payload.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a LiveReplayKitChangeEventMessage. Field 1 is merged into the current
        /// ChangeEventMessage, and every other field number falls through to SkipField.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage Read(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage created = new Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage created = new Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a LocalNotificationsCanceledChangeEventMessage, which has no data beyond field
        /// 1's nested ChangeEventMessage.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a LocalNotificationsCanceledChangeEventMessage, with NoteObject called on a newly
        /// created instance before field 1 is decoded into it.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage Read(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage created = new Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage created = new Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a LocalNotificationsScheduledChangeEventMessage: the nested ChangeEventMessage
        /// under field 1 and the nested StringToIntDictionaryMessage notifications under field 2,
        /// each only when non-null. The dictionary is written through its own overload as a single
        /// framed record.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            StringToIntDictionaryMessage val_notifications = obj.notifications;
            if(val_notifications != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_notifications, writer);
                Write(val_notifications, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        /// <summary>
        /// Reads a LocalNotificationsScheduledChangeEventMessage. Both nested fields are merged
        /// into their current values: the existing notifications object is passed to its reader,
        /// not replaced, and a null result keeps the old one.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage Read(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage created = new Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Because the existing dictionary message is passed in, a second field-2
                        // record decodes into the same notifications object as the first.
                        StringToIntDictionaryMessage value = Read(obj.notifications, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.notifications = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage created = new Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a LoginSuccessChangeEventMessage, consisting solely of the optional nested
        /// ChangeEventMessage under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a LoginSuccessChangeEventMessage. The result is either the caller's obj with field
        /// 1 merged in or a new instance, and it is never null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage Read(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage created = new Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage created = new Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a LootChangeEventMessage. Field 1, the nested ChangeEventMessage, is all that is
        /// emitted, and only when set.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LootChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.LootChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LootChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a LootChangeEventMessage. Field 1 is decoded inside a sub-item token, and
        /// unrecognized fields are skipped so that later fields can still be read.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LootChangeEventMessage Read(Belsavel.Core.ChangeEvents.LootChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a MoveCellChangeEventMessage: the nested ChangeEventMessage under field 1, cellId
        /// as an unsigned 64-bit varint under field 2, then targetX, targetZ and targetRotation as
        /// int32 varints under fields 3 to 5. All four scalars are written every time.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            ulong val_cellId = obj.cellId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // An unsigned varint holds the full ulong range. Example: cellId 1 takes one byte,
            // while values at or above 2^63 take the maximum 10 bytes.
            ProtoWriter.WriteUInt64(val_cellId, writer);
            int val_targetX = obj.targetX;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_targetX, writer);
            int val_targetZ = obj.targetZ;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_targetZ, writer);
            int val_targetRotation = obj.targetRotation;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_targetRotation, writer);
        }
        /// <summary>
        /// Reads a MoveCellChangeEventMessage. cellId is read back as an unsigned 64-bit value, the
        /// three ints are overwritten by their last occurrence, and field 1 is merged into
        /// ChangeEventMessage.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        // ReadUInt64 matches the WriteUInt64 encoding, so large ids come back
                        // without sign problems.
                        obj.cellId = source.ReadUInt64();
                        break;
                    case 3:
                        obj.targetX = source.ReadInt32();
                        break;
                    case 4:
                        obj.targetZ = source.ReadInt32();
                        break;
                    case 5:
                        obj.targetRotation = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a MoveWallDecoChangeEventMessage. The nested ChangeEventMessage goes under field
        /// 1. x, z, newX, newZ and itemId are int32 varints under fields 2 to 6. orientation and
        /// newOrientation are WallOrientation enums, written as their int values under fields 7 and
        /// 8. All scalars are always written.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_x = obj.x;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_x, writer);
            int val_z = obj.z;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_z, writer);
            int val_newX = obj.newX;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_newX, writer);
            int val_newZ = obj.newZ;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_newZ, writer);
            int val_itemId = obj.itemId;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_itemId, writer);
            Belsavel.CellBoard.WallOrientation val_orientation = obj.orientation;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            // The enum travels as its underlying int, so the wire carries only the number, not the
            // member name. Changing the numeric value of a WallOrientation member would change
            // what existing data decodes to.
            ProtoWriter.WriteInt32((int)val_orientation, writer);
            Belsavel.CellBoard.WallOrientation val_newOrientation = obj.newOrientation;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)val_newOrientation, writer);
        }
        /// <summary>
        /// Reads a MoveWallDecoChangeEventMessage. Each int and enum field is overwritten by its
        /// last record, field 1 is merged into ChangeEventMessage, and unknown fields are skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        obj.x = source.ReadInt32();
                        break;
                    case 3:
                        obj.z = source.ReadInt32();
                        break;
                    case 4:
                        obj.newX = source.ReadInt32();
                        break;
                    case 5:
                        obj.newZ = source.ReadInt32();
                        break;
                    case 6:
                        obj.itemId = source.ReadInt32();
                        break;
                    case 7:
                        // The cast performs no range check. An int with no matching
                        // WallOrientation member is stored as that raw number and is not rejected.
                        obj.orientation = (Belsavel.CellBoard.WallOrientation)source.ReadInt32();
                        break;
                    case 8:
                        obj.newOrientation = (Belsavel.CellBoard.WallOrientation)source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a NotificationSettingsChangeEventMessage: the nested ChangeEventMessage under
        /// field 1 and the nested NotificationSettingsMessage under field 2, each only when
        /// non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.Core.GameContext.NotificationSettingsMessage val_notificationSettings = obj.notificationSettings;
            if(val_notificationSettings != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_notificationSettings, writer);
                Write(val_notificationSettings, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        /// <summary>
        /// Reads a NotificationSettingsChangeEventMessage. Both fields are merged into the current
        /// nested objects through their own readers, and a null result from either leaves the
        /// previous reference in place.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage Read(Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage created = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // notificationSettings is handed to its reader as the merge target, so
                        // fields absent from the input keep their old values inside that object.
                        Belsavel.Core.GameContext.NotificationSettingsMessage value = Read(obj.notificationSettings, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.notificationSettings = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage created = new Belsavel.Core.ChangeEvents.NotificationSettingsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a PassGateChangeEventMessage, with the shared ChangeEventMessage under field 1 as
        /// its only content.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.PassGateChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.PassGateChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.PassGateChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a PassGateChangeEventMessage. Field 1 is decoded through the ChangeEventMessage
        /// reader, all other numbers are skipped, and an instance is guaranteed on return.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.PassGateChangeEventMessage Read(Belsavel.Core.ChangeEvents.PassGateChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.PassGateChangeEventMessage created = new Belsavel.Core.ChangeEvents.PassGateChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.PassGateChangeEventMessage created = new Belsavel.Core.ChangeEvents.PassGateChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a PlaceGroundTileChangeEventMessage. Only the optional field 1 is produced,
        /// framed by StartSubItem and EndSubItem around the ChangeEventMessage overload.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a PlaceGroundTileChangeEventMessage. The nested field is read into the existing
        /// ChangeEventMessage and assigned back only when the result is non-null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage Read(Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage created = new Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage created = new Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a PuzzleHintsChangeEventMessage, whose serialized form is just field 1 holding
        /// the shared ChangeEventMessage.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a PuzzleHintsChangeEventMessage. With empty input, the fallback after the loop
        /// creates and registers a new instance.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage Read(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage created = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage created = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a QuestCompleteChangeEventMessage as the optional nested ChangeEventMessage under
        /// field 1. Any subclass of this event fails the type check before output.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a QuestCompleteChangeEventMessage. Field 1 is merged, other fields are skipped,
        /// and no post-read hook follows.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage Read(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage created = new Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage created = new Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a QuestTaskChangeEventMessage. It serializes only the shared ChangeEventMessage,
        /// under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a QuestTaskChangeEventMessage. Each field-1 record found is decoded into the same
        /// ChangeEventMessage, because the current value is passed back to the nested reader.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage Read(Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage created = new Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage created = new Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a ReachGateChangeEventMessage as a single optional nested record under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a ReachGateChangeEventMessage. The loop dispatches field 1 to the nested reader
        /// within a sub-item and skips all other field numbers.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage Read(Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a ReplayEventGainInitialProgressBonusChangeEventMessage, which has no members on
        /// the wire besides the nested ChangeEventMessage under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a ReplayEventGainInitialProgressBonusChangeEventMessage. The lazily created
        /// instance is registered with NoteObject, then field 1 is merged into its
        /// ChangeEventMessage.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage Read(Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a ReplayEventIntroDialogSeenChangeEventMessage. Only field 1 is emitted, and only
        /// when ChangeEventMessage is non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a ReplayEventIntroDialogSeenChangeEventMessage. Unknown field numbers are consumed
        /// by SkipField, keeping later field 1 records readable.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage Read(Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a ReplayEventProgressChangeEventMessage as the nested shared ChangeEventMessage
        /// under field 1, and no other fields.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a ReplayEventProgressChangeEventMessage. It returns the caller's object or a new
        /// one, with field 1 decoded into ChangeEventMessage.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage Read(Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage created = new Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SellCellChangeEventMessage, consisting only of the optional nested
        /// ChangeEventMessage under field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SellCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SellCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SellCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a SellCellChangeEventMessage. Field 1 is decoded inside a sub-item frame, and
        /// anything else is skipped by wire type.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SellCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.SellCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SellCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellCellChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SellCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SellItemFromStorageChangeEventMessage. Its whole serialized form is field 1's
        /// nested ChangeEventMessage, if one is set.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a SellItemFromStorageChangeEventMessage. An existing ChangeEventMessage is kept
        /// when the nested read returns null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage Read(Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SellWallDecoChangeEventMessage as the optional field 1 only.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads a SellWallDecoChangeEventMessage. The instance is created on the first header or
        /// after an empty loop, and field 1 is merged into ChangeEventMessage.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SendClientCurrencyStateChangeEventMessage: the nested ChangeEventMessage under
        /// field 1, each non-null GameCurrencyAmountMessage in currencyAmounts as its own nested
        /// record under field 2, and legacyCurrencies as a nested IntToIntDictionaryMessage under
        /// field 3 when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.Currency.GameCurrencyAmountMessage[] val_currencyAmounts = obj.currencyAmounts;
            if(val_currencyAmounts != null) {
                foreach(Belsavel.Currency.GameCurrencyAmountMessage item in val_currencyAmounts) {
                    // Null entries in currencyAmounts are dropped, so the array read back holds
                    // only the non-null amounts, in their original order.
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
            IntToIntDictionaryMessage val_legacyCurrencies = obj.legacyCurrencies;
            if(val_legacyCurrencies != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(val_legacyCurrencies, writer);
                Write(val_legacyCurrencies, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
        }
        /// <summary>
        /// Reads a SendClientCurrencyStateChangeEventMessage. Field 1 and field 3 are merged into
        /// their current nested objects. Field 2 runs are decoded as fresh
        /// GameCurrencyAmountMessage elements and appended after any currencyAmounts already
        /// present. Unknown fields are skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage Read(Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        Belsavel.Currency.GameCurrencyAmountMessage[] oldValues = obj.currencyAmounts;
                        List<Belsavel.Currency.GameCurrencyAmountMessage> list = new List<Belsavel.Currency.GameCurrencyAmountMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            Belsavel.Currency.GameCurrencyAmountMessage item = Read((Belsavel.Currency.GameCurrencyAmountMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        // Example: an instance already holding 2 currency amounts plus a run of 4
                        // records ends with 6 entries, the 2 old ones first.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Currency.GameCurrencyAmountMessage[] values = new Belsavel.Currency.GameCurrencyAmountMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.currencyAmounts = values;
                        break;
                    }
                    case 3: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // legacyCurrencies is passed as the merge target, so its reader can update
                        // the existing dictionary message in place.
                        IntToIntDictionaryMessage value = Read(obj.legacyCurrencies, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.legacyCurrencies = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SendClientGlobalEventProgressStateChangeEventMessage: the nested
        /// ChangeEventMessage under field 1 and the nested GlobalEventProgressMessage under field
        /// 2, each only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage val_globalEventProgress = obj.globalEventProgress;
            if(val_globalEventProgress != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_globalEventProgress, writer);
                Write(val_globalEventProgress, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        /// <summary>
        /// Reads a SendClientGlobalEventProgressStateChangeEventMessage. Both nested fields are
        /// merged through their own readers into the existing objects, and other fields are
        /// skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage Read(Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // A null result keeps the current globalEventProgress instead of clearing
                        // it.
                        Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage value = Read(obj.globalEventProgress, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.globalEventProgress = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a SendClientPuzzleInventoryStateChangeEventMessage: the nested ChangeEventMessage
        /// under field 1 and the ItemQuantityListMessage inventory under field 2, each framed
        /// separately and written only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.Items.ItemQuantityListMessage val_inventory = obj.inventory;
            if(val_inventory != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_inventory, writer);
                Write(val_inventory, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        /// <summary>
        /// Reads a SendClientPuzzleInventoryStateChangeEventMessage. inventory is merged by passing
        /// the current ItemQuantityListMessage to its reader, field 1 is merged into
        /// ChangeEventMessage, and the result is never null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage Read(Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Because the existing inventory is the merge target, repeated field-2
                        // records accumulate into the same ItemQuantityListMessage object.
                        Belsavel.Items.ItemQuantityListMessage value = Read(obj.inventory, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.inventory = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage created = new Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
    }
}
