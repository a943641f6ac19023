/*
 * Static protobuf-net serializers for change-event, API request and response, and game-context
 * message types, with one Write and one Read overload per type; the compiler picks the overload
 * from the static type of the argument. Write checks the exact runtime type, then emits each field
 * as a tag plus payload, framing sub-messages with StartSubItem and EndSubItem and leaving out
 * null references. Read loops over field headers until the current message or sub-item ends,
 * creates the target lazily, merges into an instance the caller passes in, appends repeated values
 * and skips unknown fields. The overloads call one another, so many wrapper messages share the
 * ChangeEventMessage and RequestMessage encoders.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        /// <summary>
        /// Encodes the shared change-event header as sub-message field 1, then packId and seenTime
        /// as varint fields 2 and 3. The header is left out when null, but both numbers are written
        /// every time, zero included: packId 0 still costs the two bytes 0x10 0x00.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage obj, ProtoWriter writer) {
            // Only the exact type is accepted, because this method writes only this type's own
            // fields; a subclass would lose whatever it adds, so ThrowUnexpectedSubtype throws
            // instead. obj must be non-null, since GetType is called on it.
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            // A null header writes nothing, so on read the field is absent and a merging target
            // keeps whatever ChangeEventMessage it already had.
            if(val_ChangeEventMessage != null) {
                // Tag byte 0x0A is field 1 shifted left three bits, ORed with wire type 2 for a
                // length-delimited payload.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem opens a length-prefixed block and EndSubItem closes it, so the
                // nested fields are framed with their byte count; the two calls must stay paired
                // around the nested Write, or the framing of every later field breaks.
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                // Resolves to the ChangeEventMessage overload by static type, which writes version
                // and time inside the block just opened.
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_packId = obj.packId;
            // Tag 0x10 means field 2 with varint wire type. A packId of 300 encodes as 0xAC 0x02;
            // under the protobuf varint rules a negative int32 is sign-extended and takes ten
            // bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_packId, writer);
            long val_seenTime = obj.seenTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // seenTime goes out as a 64-bit varint, so small values stay short while the full long
            // range fits in at most ten bytes.
            ProtoWriter.WriteInt64(val_seenTime, writer);
        }
        /// <summary>
        /// Decodes fields into obj, or into a new instance when obj is null, and never returns
        /// null. Fields 2 and 3 overwrite, field 1 merges into the existing nested header, and
        /// unknown field numbers are skipped, so a payload carrying extra fields still decodes.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage Read(Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends
            // the loop; when this method runs inside StartSubItem it stops at the nested length
            // rather than at the end of the outer message.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                // Creation waits until a field actually arrives, so an instance supplied by the
                // caller is merged into rather than replaced.
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage created = new Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage();
                    // Registers the new instance with the reader before any field is assigned to
                    // it, which protobuf-net uses for reference tracking.
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // Reads the length prefix and confines the reader to that many bytes until
                        // EndSubItem restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing the current header lets a second field 1 merge into the first
                        // instead of discarding it: if one block sets version and the other sets
                        // time, both values survive.
                        Belsavel.Core.ChangeEvents.ChangeEventMessage value = Read(obj.ChangeEventMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        // Assigning back matters when the header was null and the nested Read
                        // created it; when merging into an existing header the same reference is
                        // simply stored again.
                        if(value != null)
                            obj.ChangeEventMessage = value;
                        break;
                    }
                    case 2:
                        // A repeated field 2 overwrites, so the last occurrence in the stream
                        // wins.
                        obj.packId = source.ReadInt32();
                        break;
                    case 3:
                        obj.seenTime = source.ReadInt64();
                        break;
                    default:
                        // Unknown or newer field numbers are consumed according to their wire type
                        // and ignored, keeping the loop aligned on the next tag.
                        source.SkipField();
                        break;
                }
            }
            // Reached only when no field header was read at all, such as a sub-message of length
            // 0; the caller still gets a default instance rather than null.
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage created = new Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the change-event header, then questId, taskId and cost as varint fields 2, 3 and
        /// 4, all three always present. Example: no header, questId 5, taskId 2, cost 0 gives 0x10
        /// 0x05 0x18 0x02 0x20 0x00, six bytes.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_questId = obj.questId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_questId, writer);
            int val_taskId = obj.taskId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_taskId, writer);
            // cost is written even when 0, so a reader merging into an existing object always
            // receives an explicit cost from this encoder.
            int val_cost = obj.cost;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cost, writer);
        }
        /// <summary>
        /// Mirrors the writer: fields 2 to 4 overwrite the ints in stream order, field 1 merges
        /// into the header, anything else is skipped. A field missing from the input keeps its
        /// current value, so an existing obj with cost 10 still has 10 if field 4 never arrives.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage Read(Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage created = new Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage();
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
                        obj.questId = source.ReadInt32();
                        break;
                    case 3:
                        obj.taskId = source.ReadInt32();
                        break;
                    case 4:
                        obj.cost = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage created = new Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Carries two nested messages: the shared header in field 1 and a SoundSettingsMessage in
        /// field 2, tag 0x12. Each is written only when non-null, so with both null the body is
        /// zero bytes long.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            // The settings block is framed with its own token so its length prefix stays separate
            // from the header block written above it.
            Belsavel.Core.GameContext.SoundSettingsMessage val_soundSettings = obj.soundSettings;
            if(val_soundSettings != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_soundSettings, writer);
                Write(val_soundSettings, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        /// <summary>
        /// Both nested fields merge into the current instances; when field 2 appears twice, the two
        /// SoundSettingsMessage payloads combine and the later booleans win.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage Read(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage created = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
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
                        // Merging into the existing soundSettings means a partial payload, for
                        // example one holding only field 1, leaves isMusicSoundEnabled as it was.
                        Belsavel.Core.GameContext.SoundSettingsMessage value = Read(obj.soundSettings, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.soundSettings = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage created = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// No fields beyond the change-event header, so the output is either empty or a single
        /// length-prefixed field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Only field 1 is recognised and every other field number is skipped. An input of zero
        /// bytes still yields a new instance whose header is null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage created = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Produces the same bytes as the StartCraftChangeEventMessage writer for the same header;
        /// no type marker is written here, so the bytes alone do not tell the two apart.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Accepts any header-only payload; field numbers other than 1 are skipped rather than
        /// rejected.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage Read(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage created = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage created = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Encodes only the optional header in field 1. A header with version 1 and time 0 gives
        /// 0x0A 0x04 0x08 0x01 0x10 0x00: the outer tag, a length of 4, then the two inner varint
        /// fields.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads that header back through the ChangeEventMessage overload; the nested read stops at
        /// the sub-item's declared end, so it never consumes fields that follow it in this message.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Header-only encoder; ChangeEventMessage is the only member this type puts on the wire.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Decodes field 1 and skips the rest; when obj arrives already holding a header, a new
        /// field 1 updates that same header object in place.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Adds cellId as varint field 2 after the optional header. cellId is always written, so 0
        /// costs 0x10 0x00 rather than being left out.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            int val_cellId = obj.cellId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cellId, writer);
        }
        /// <summary>
        /// cellId is overwritten on each field 2, so when the field repeats the last value wins;
        /// the header merges as in the other change-event readers.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage();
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
                        obj.cellId = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the header, then key and value as strings in fields 2 and 3, tags 0x12 and 0x1A.
        /// A null string is left out entirely, while an empty string is still written as its tag
        /// plus a zero length byte.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.TrackerChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.TrackerChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.TrackerChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            string val_key = obj.key;
            if(val_key != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_key, writer);
            }
            // value is handled on its own, so a message can carry a key without a value or the
            // reverse.
            string val_value = obj.value;
            if(val_value != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_value, writer);
            }
        }
        /// <summary>
        /// Each string field replaces the current value; an absent field keeps the old string, so
        /// reading into an existing obj can leave a key or value from its earlier contents.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.TrackerChangeEventMessage Read(Belsavel.Core.ChangeEvents.TrackerChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.TrackerChangeEventMessage created = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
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
                        // The null check keeps the prior key if the reader yields no string.
                        if(value != null)
                            obj.key = value;
                        break;
                    }
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.value = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.TrackerChangeEventMessage created = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Same encoding as the StoreCellChangeEventMessage writer: only the optional header in
        /// field 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Builds or merges an UnstoreCellChangeEventMessage from a header-only payload, ignoring
        /// every other field.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Header-only encoder; with a null header the message body is empty.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Returns a fresh instance even for an empty body, through the fallback after the loop.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage created = new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the optional field-1 header and nothing more.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Decodes field 1 into the header, creating the header the first time the field appears;
        /// all other tags are skipped by their wire type.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage created = new Belsavel.Core.ChangeEvents.UpgradeCellChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes only the header sub-message, or nothing when it is null.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage val_ChangeEventMessage = obj.ChangeEventMessage;
            if(val_ChangeEventMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ChangeEventMessage, writer);
                Write(val_ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Field 1 goes to the header reader; unknown fields are skipped, and the result is never
        /// null.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage Read(Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage created = new Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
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
                Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage created = new Belsavel.Core.ChangeEvents.UsedSpaceTrackingChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Encodes the header shared by the change events above: version as an unsigned varint in
        /// field 1 and time as a signed 64-bit varint in field 2, both always present. version 3
        /// with time 1000 gives 0x08 0x03 0x10 0xE8 0x07.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ChangeEventMessage obj, ProtoWriter writer) {
            // Every change-event writer in this class nests its header through this overload, so
            // the exact-type check also rejects a subclass set as an event's header.
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ChangeEventMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ChangeEventMessage), obj.GetType());
            uint val_version = obj.version;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // WriteUInt32 keeps large versions unsigned: 0xFFFFFFFF takes five bytes, not the ten
            // a negative int32 would need.
            ProtoWriter.WriteUInt32(val_version, writer);
            long val_time = obj.time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_time, writer);
        }
        /// <summary>
        /// Change-event readers call this with their current header, so two field-1 blocks merge
        /// and keep fields from both; within one block a repeated version or time tag leaves the
        /// last value.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ChangeEventMessage Read(Belsavel.Core.ChangeEvents.ChangeEventMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ChangeEventMessage created = new Belsavel.Core.ChangeEvents.ChangeEventMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        // ReadUInt32 matches WriteUInt32 above; a version above int.MaxValue, such
                        // as 0x80000000, stays positive when read this way.
                        obj.version = source.ReadUInt32();
                        break;
                    case 2:
                        obj.time = source.ReadInt64();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ChangeEventMessage created = new Belsavel.Core.ChangeEvents.ChangeEventMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes each non-null entry of changeEvents as its own length-delimited field 1, in array
        /// order, through the SelfDescribingProtobufMessage overload. Null slots are dropped, so an
        /// array [a, null, b] reads back as [a, b].
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.ChangeEventMessageList obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.ChangeEventMessageList))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ChangeEventMessageList), obj.GetType());
            SelfDescribingProtobufMessage[] val_changeEvents = obj.changeEvents;
            if(val_changeEvents != null) {
                foreach(SelfDescribingProtobufMessage item in val_changeEvents) {
                    // Skipping null entries is required, since the nested Write calls GetType on
                    // its argument.
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token1 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        /// <summary>
        /// Appends to any changeEvents array already present, so reading two payloads into one obj
        /// concatenates their events in order.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.ChangeEventMessageList Read(Belsavel.Core.ChangeEvents.ChangeEventMessageList obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ChangeEvents.ChangeEventMessageList created = new Belsavel.Core.ChangeEvents.ChangeEventMessageList();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // Taken before the run is read so the existing items can be placed ahead
                        // of the new ones.
                        SelfDescribingProtobufMessage[] oldValues = obj.changeEvents;
                        List<SelfDescribingProtobufMessage> list = new List<SelfDescribingProtobufMessage>();
                        // The current field number lets TryReadFieldHeader continue only while the
                        // next tag is the same field; any other tag is left in place for the outer
                        // loop to handle.
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // The cast on null selects the SelfDescribingProtobufMessage overload
                            // and makes the reader build a new item for every element, so elements
                            // never merge into one another.
                            SelfDescribingProtobufMessage item = Read((SelfDescribingProtobufMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        // Example: 2 existing events plus a run of 3 gives a 5-slot array, old
                        // items at 0 and 1 and new ones at 2 to 4. If field 1 appears again after
                        // some other tag, this case runs again and appends once more.
                        SelfDescribingProtobufMessage[] values = new SelfDescribingProtobufMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.changeEvents = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.ChangeEvents.ChangeEventMessageList created = new Belsavel.Core.ChangeEvents.ChangeEventMessageList();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// ApplyChangesMessage sends only its RequestMessage, nested as field 1; the method name
        /// and the change events travel inside that request.
        /// </summary>
        private static void Write(Belsavel.Core.API.ApplyChangesMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.ApplyChangesMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.ApplyChangesMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Merges field 1 into the existing RequestMessage, so a second request block sets method
        /// again and appends its changeEvents after the earlier ones.
        /// </summary>
        private static Belsavel.Core.API.ApplyChangesMessage Read(Belsavel.Core.API.ApplyChangesMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.ApplyChangesMessage created = new Belsavel.Core.API.ApplyChangesMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.ApplyChangesMessage created = new Belsavel.Core.API.ApplyChangesMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Request wrapper whose body is just the optional RequestMessage in field 1.
        /// </summary>
        private static void Write(Belsavel.Core.API.DebugForceSDVUpdateMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.DebugForceSDVUpdateMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.DebugForceSDVUpdateMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Skips every field except 1; with no fields at all the result has a null RequestMessage.
        /// </summary>
        private static Belsavel.Core.API.DebugForceSDVUpdateMessage Read(Belsavel.Core.API.DebugForceSDVUpdateMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.DebugForceSDVUpdateMessage created = new Belsavel.Core.API.DebugForceSDVUpdateMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.DebugForceSDVUpdateMessage created = new Belsavel.Core.API.DebugForceSDVUpdateMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Encodes no login data of its own; everything sent sits inside the nested RequestMessage.
        /// </summary>
        private static void Write(Belsavel.Core.API.FacebookLoginMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.FacebookLoginMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.FacebookLoginMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Hands field 1 to the RequestMessage reader, which fills method and changeEvents; a
        /// RequestMessage is created the first time the field appears.
        /// </summary>
        private static Belsavel.Core.API.FacebookLoginMessage Read(Belsavel.Core.API.FacebookLoginMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.FacebookLoginMessage created = new Belsavel.Core.API.FacebookLoginMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.FacebookLoginMessage created = new Belsavel.Core.API.FacebookLoginMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes field 1 only when RequestMessage is set; otherwise the encoded body is empty.
        /// </summary>
        private static void Write(Belsavel.Core.API.FacebookLogoutMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.FacebookLogoutMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.FacebookLogoutMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Unknown fields are skipped, so a payload with extra fields still decodes, keeping only
        /// the request.
        /// </summary>
        private static Belsavel.Core.API.FacebookLogoutMessage Read(Belsavel.Core.API.FacebookLogoutMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.FacebookLogoutMessage created = new Belsavel.Core.API.FacebookLogoutMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.FacebookLogoutMessage created = new Belsavel.Core.API.FacebookLogoutMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Request-only wrapper: one length-prefixed field 1 holding the RequestMessage encoding.
        /// </summary>
        private static void Write(Belsavel.Core.API.FacebookUpdateGameFriendsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.FacebookUpdateGameFriendsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.FacebookUpdateGameFriendsMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Decodes the nested request into obj.RequestMessage, creating it when absent and merging
        /// when present.
        /// </summary>
        private static Belsavel.Core.API.FacebookUpdateGameFriendsMessage Read(Belsavel.Core.API.FacebookUpdateGameFriendsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.FacebookUpdateGameFriendsMessage created = new Belsavel.Core.API.FacebookUpdateGameFriendsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.FacebookUpdateGameFriendsMessage created = new Belsavel.Core.API.FacebookUpdateGameFriendsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// The body is the RequestMessage alone and no type tag is written, so these bytes decode
        /// equally well with any other request wrapper's reader.
        /// </summary>
        private static void Write(Belsavel.Core.API.GetGroupDataMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.GetGroupDataMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.GetGroupDataMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Merges the nested request and returns obj itself when the caller passed one in.
        /// </summary>
        private static Belsavel.Core.API.GetGroupDataMessage Read(Belsavel.Core.API.GetGroupDataMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.GetGroupDataMessage created = new Belsavel.Core.API.GetGroupDataMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.GetGroupDataMessage created = new Belsavel.Core.API.GetGroupDataMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Example: a request with method "x" and no events encodes inside as 0x0A 0x01 0x78, so
        /// this method emits 0x0A 0x03 0x0A 0x01 0x78, the outer tag and a length of 3 in front.
        /// </summary>
        private static void Write(Belsavel.Core.API.GetLeaderboardMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.GetLeaderboardMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.GetLeaderboardMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// The nested reader consumes exactly the prefixed length; EndSubItem checks that and
        /// restores the outer limit so the loop resumes after the request block.
        /// </summary>
        private static Belsavel.Core.API.GetLeaderboardMessage Read(Belsavel.Core.API.GetLeaderboardMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.GetLeaderboardMessage created = new Belsavel.Core.API.GetLeaderboardMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.GetLeaderboardMessage created = new Belsavel.Core.API.GetLeaderboardMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// A RequestMessage with null method and null events still produces field 1, with length
        /// zero: 0x0A 0x00.
        /// </summary>
        private static void Write(Belsavel.Core.API.GetNewsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.GetNewsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.GetNewsMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// A zero-length field 1 leaves a RequestMessage with default values, created if none
        /// existed, rather than a null one.
        /// </summary>
        private static Belsavel.Core.API.GetNewsMessage Read(Belsavel.Core.API.GetNewsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.GetNewsMessage created = new Belsavel.Core.API.GetNewsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.GetNewsMessage created = new Belsavel.Core.API.GetNewsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes field 1 only; whatever method string the request holds is written by the nested
        /// encoder.
        /// </summary>
        private static void Write(Belsavel.Core.API.GetReplayEventLeaderboardMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.GetReplayEventLeaderboardMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.GetReplayEventLeaderboardMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Duplicates of field 1 merge into the same RequestMessage, the later method string
        /// winning and events accumulating.
        /// </summary>
        private static Belsavel.Core.API.GetReplayEventLeaderboardMessage Read(Belsavel.Core.API.GetReplayEventLeaderboardMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.GetReplayEventLeaderboardMessage created = new Belsavel.Core.API.GetReplayEventLeaderboardMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.GetReplayEventLeaderboardMessage created = new Belsavel.Core.API.GetReplayEventLeaderboardMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Only the nested request is serialized; this type adds no fields of its own.
        /// </summary>
        private static void Write(Belsavel.Core.API.KingOfTheHillDethronementPollMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.KingOfTheHillDethronementPollMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.KingOfTheHillDethronementPollMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Returns obj itself when one is supplied, with its RequestMessage updated in place.
        /// </summary>
        private static Belsavel.Core.API.KingOfTheHillDethronementPollMessage Read(Belsavel.Core.API.KingOfTheHillDethronementPollMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.KingOfTheHillDethronementPollMessage created = new Belsavel.Core.API.KingOfTheHillDethronementPollMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.KingOfTheHillDethronementPollMessage created = new Belsavel.Core.API.KingOfTheHillDethronementPollMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Sends just the RequestMessage block, and nothing at all when RequestMessage is unset.
        /// </summary>
        private static void Write(Belsavel.Core.API.LoginMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.LoginMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.LoginMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// When called with null, the first field 1 creates both the LoginMessage and its request.
        /// </summary>
        private static Belsavel.Core.API.LoginMessage Read(Belsavel.Core.API.LoginMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.LoginMessage created = new Belsavel.Core.API.LoginMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.LoginMessage created = new Belsavel.Core.API.LoginMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// A field-1 request block and nothing else.
        /// </summary>
        private static void Write(Belsavel.Core.API.OrderBoardUpdateTicketsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.OrderBoardUpdateTicketsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.OrderBoardUpdateTicketsMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Unrecognised tags are skipped by wire type, so the reader stays in step with the stream.
        /// </summary>
        private static Belsavel.Core.API.OrderBoardUpdateTicketsMessage Read(Belsavel.Core.API.OrderBoardUpdateTicketsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.OrderBoardUpdateTicketsMessage created = new Belsavel.Core.API.OrderBoardUpdateTicketsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.OrderBoardUpdateTicketsMessage created = new Belsavel.Core.API.OrderBoardUpdateTicketsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the RequestMessage if present; no other state goes on the wire.
        /// </summary>
        private static void Write(Belsavel.Core.API.ResetUserMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.ResetUserMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.ResetUserMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Merges the nested request; a payload with no fields still returns a fresh
        /// ResetUserMessage.
        /// </summary>
        private static Belsavel.Core.API.ResetUserMessage Read(Belsavel.Core.API.ResetUserMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.ResetUserMessage created = new Belsavel.Core.API.ResetUserMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.ResetUserMessage created = new Belsavel.Core.API.ResetUserMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Request-only encoder that writes field 1 alone.
        /// </summary>
        private static void Write(Belsavel.Core.API.GetInstalledBinaryListMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.GetInstalledBinaryListMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.GetInstalledBinaryListMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads field 1 into RequestMessage and ignores all other fields.
        /// </summary>
        private static Belsavel.Core.API.GetInstalledBinaryListMessage Read(Belsavel.Core.API.GetInstalledBinaryListMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.GetInstalledBinaryListMessage created = new Belsavel.Core.API.GetInstalledBinaryListMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.GetInstalledBinaryListMessage created = new Belsavel.Core.API.GetInstalledBinaryListMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the optional request in field 1 and deviceToken as string field 2, tag 0x12, only
        /// when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.API.SetDeviceTokenMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.SetDeviceTokenMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.SetDeviceTokenMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            // A null token is left out, so it cannot clear a token that a merging reader already
            // holds.
            string val_deviceToken = obj.deviceToken;
            if(val_deviceToken != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_deviceToken, writer);
            }
        }
        /// <summary>
        /// deviceToken is replaced whenever field 2 arrives and left unchanged when it does not;
        /// the request merges as in the other wrappers.
        /// </summary>
        private static Belsavel.Core.API.SetDeviceTokenMessage Read(Belsavel.Core.API.SetDeviceTokenMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.SetDeviceTokenMessage created = new Belsavel.Core.API.SetDeviceTokenMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.RequestMessage = value;
                        break;
                    }
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.deviceToken = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.SetDeviceTokenMessage created = new Belsavel.Core.API.SetDeviceTokenMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Encodes method as string field 1 and each non-null entry of changeEvents as a separate
        /// length-delimited field 2, through the SelfDescribingProtobufMessage overload. Example:
        /// method "a" with two events gives 0x0A 0x01 0x61 followed by two blocks, each starting
        /// with tag 0x12 and its own length.
        /// </summary>
        private static void Write(Belsavel.Core.API.RequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.RequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.RequestMessage), obj.GetType());
            // A null method is left out; an empty one is written with length zero.
            string val_method = obj.method;
            if(val_method != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_method, writer);
            }
            SelfDescribingProtobufMessage[] val_changeEvents = obj.changeEvents;
            if(val_changeEvents != null) {
                // Each event gets its own tag, as protobuf has no packed form for message fields;
                // null entries are dropped.
                foreach(SelfDescribingProtobufMessage item in val_changeEvents) {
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
        /// method is overwritten while changeEvents accumulates, so reading into a request that
        /// already holds events appends after them.
        /// </summary>
        private static Belsavel.Core.API.RequestMessage Read(Belsavel.Core.API.RequestMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.RequestMessage created = new Belsavel.Core.API.RequestMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.method = value;
                        break;
                    }
                    case 2: {
                        // Existing events are kept and copied ahead of the run read below.
                        SelfDescribingProtobufMessage[] oldValues = obj.changeEvents;
                        List<SelfDescribingProtobufMessage> list = new List<SelfDescribingProtobufMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is a fresh object read through the
                            // SelfDescribingProtobufMessage overload; the cast on null selects
                            // that overload.
                            SelfDescribingProtobufMessage item = Read((SelfDescribingProtobufMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        // Example: 1 existing event and 2 new ones give a 3-slot array with the
                        // old event first.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        SelfDescribingProtobufMessage[] values = new SelfDescribingProtobufMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.changeEvents = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.RequestMessage created = new Belsavel.Core.API.RequestMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes up to three fields: ErrorMessage nested in 1, callResult nested in 2 and
        /// gameContext as raw bytes in 3. Each is left out when null, so a response with only a
        /// call result is a single field 2.
        /// </summary>
        private static void Write(Belsavel.Core.API.ResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.ResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.ResponseMessage), obj.GetType());
            Belsavel.Core.API.ErrorMessage val_ErrorMessage = obj.ErrorMessage;
            if(val_ErrorMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_ErrorMessage, writer);
                Write(val_ErrorMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
            Belsavel.Core.API.CallResultMessage val_callResult = obj.callResult;
            if(val_callResult != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val_callResult, writer);
                Write(val_callResult, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
            // gameContext is opaque here: written as a length-prefixed byte block with no
            // interpretation of its content.
            byte[] val_gameContext = obj.gameContext;
            if(val_gameContext != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteBytes(val_gameContext, writer);
            }
        }
        /// <summary>
        /// ErrorMessage and callResult merge into existing instances, while gameContext is extended
        /// rather than replaced.
        /// </summary>
        private static Belsavel.Core.API.ResponseMessage Read(Belsavel.Core.API.ResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.ResponseMessage created = new Belsavel.Core.API.ResponseMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.ErrorMessage value = Read(obj.ErrorMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.ErrorMessage = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.API.CallResultMessage value = Read(obj.callResult, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.callResult = value;
                        break;
                    }
                    case 3: {
                        // AppendBytes puts the new bytes after any existing ones: an existing
                        // 4-byte gameContext plus a 3-byte field gives 7 bytes, and with a null
                        // gameContext the result is just the 3 bytes.
                        byte[] value = ProtoReader.AppendBytes(obj.gameContext, source);
                        if(value != null)
                            obj.gameContext = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.ResponseMessage created = new Belsavel.Core.API.ResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Wraps a single returnMessage in field 1, written through the
        /// SelfDescribingProtobufMessage overload; null writes nothing.
        /// </summary>
        private static void Write(Belsavel.Core.API.CallResultMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.CallResultMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.CallResultMessage), obj.GetType());
            SelfDescribingProtobufMessage val_returnMessage = obj.returnMessage;
            if(val_returnMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_returnMessage, writer);
                Write(val_returnMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Passes the existing returnMessage to the nested reader, whereas the repeated-event
        /// readers always pass null; the nested result replaces the field whenever it is non-null.
        /// </summary>
        private static Belsavel.Core.API.CallResultMessage Read(Belsavel.Core.API.CallResultMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.CallResultMessage created = new Belsavel.Core.API.CallResultMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        SelfDescribingProtobufMessage value = Read(obj.returnMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.returnMessage = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.CallResultMessage created = new Belsavel.Core.API.CallResultMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// No serialized fields: after the type check nothing is written, so the message encodes as
        /// zero bytes.
        /// </summary>
        private static void Write(Belsavel.Core.API.LoginResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.LoginResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.LoginResponseMessage), obj.GetType());
        }
        /// <summary>
        /// The switch holds only a default case, so every incoming field is skipped; the result is
        /// the obj passed in or a new default instance.
        /// </summary>
        private static Belsavel.Core.API.LoginResponseMessage Read(Belsavel.Core.API.LoginResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.LoginResponseMessage created = new Belsavel.Core.API.LoginResponseMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.LoginResponseMessage created = new Belsavel.Core.API.LoginResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Emits nothing after the exact-type check, so the body is always empty.
        /// </summary>
        private static void Write(Belsavel.Core.API.RealTimeCredentialResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.RealTimeCredentialResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.RealTimeCredentialResponseMessage), obj.GetType());
        }
        /// <summary>
        /// Skips every field and returns obj or a new default instance.
        /// </summary>
        private static Belsavel.Core.API.RealTimeCredentialResponseMessage Read(Belsavel.Core.API.RealTimeCredentialResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.RealTimeCredentialResponseMessage created = new Belsavel.Core.API.RealTimeCredentialResponseMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.RealTimeCredentialResponseMessage created = new Belsavel.Core.API.RealTimeCredentialResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes no fields; a framed SessionMessage is just its length prefix of zero.
        /// </summary>
        private static void Write(Belsavel.Core.API.SessionMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.API.SessionMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.SessionMessage), obj.GetType());
        }
        /// <summary>
        /// Consumes and ignores all fields, so any payload decodes to an unchanged or default
        /// instance.
        /// </summary>
        private static Belsavel.Core.API.SessionMessage Read(Belsavel.Core.API.SessionMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.API.SessionMessage created = new Belsavel.Core.API.SessionMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.API.SessionMessage created = new Belsavel.Core.API.SessionMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes ChangeEventVersion as varint field 1, then every non-null string of keys as field
        /// 2 and every non-null entry of values as field 3. The two arrays go out as separate runs
        /// and each drops its own nulls, so keys [k1, null] with values [v1, v2] read back as one
        /// key and two values.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.GameContextMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.GameContextMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.GameContextMessage), obj.GetType());
            uint val_ChangeEventVersion = obj.ChangeEventVersion;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val_ChangeEventVersion, writer);
            string[] val_keys = obj.keys;
            if(val_keys != null) {
                foreach(string item in val_keys) {
                    // Null keys are skipped because WriteString is never given a null here.
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // Values are written after all keys, so in the stream every field-2 tag comes before
            // every field-3 tag.
            SelfDescribingProtobufMessage[] val_values = obj.values;
            if(val_values != null) {
                foreach(SelfDescribingProtobufMessage item in val_values) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token3 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token3, writer);
                }
            }
        }
        /// <summary>
        /// Both arrays grow by appending each contiguous run, so keys and values still land in
        /// stream order within each array even when the runs are interleaved.
        /// </summary>
        private static Belsavel.Core.GameContext.GameContextMessage Read(Belsavel.Core.GameContext.GameContextMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.GameContextMessage created = new Belsavel.Core.GameContext.GameContextMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.ChangeEventVersion = source.ReadUInt32();
                        break;
                    case 2: {
                        string[] oldValues = obj.keys;
                        List<string> list = new List<string>();
                        int field = source.FieldNumber;
                        do {
                            // Repeated strings are not packed; each one has its own 0x12 tag, so
                            // the loop reads one string per tag.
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
                    case 3: {
                        // Values append like keys, each element read as a new
                        // SelfDescribingProtobufMessage.
                        SelfDescribingProtobufMessage[] oldValues = obj.values;
                        List<SelfDescribingProtobufMessage> list = new List<SelfDescribingProtobufMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            SelfDescribingProtobufMessage item = Read((SelfDescribingProtobufMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        // Example: 2 values already present plus a run of 4 gives a 6-slot array
                        // with the old values first.
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        SelfDescribingProtobufMessage[] values = new SelfDescribingProtobufMessage[oldLength + list.Count];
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
                Belsavel.Core.GameContext.GameContextMessage created = new Belsavel.Core.GameContext.GameContextMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes giftId, senderFBName and senderProfileId as strings in fields 1, 3 and 4 when
        /// set, and itemId as varint field 2 always. Fields go out in field-number order.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.GiftMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.GiftMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.GiftMessage), obj.GetType());
            string val_giftId = obj.giftId;
            if(val_giftId != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_giftId, writer);
            }
            // itemId is always present on the wire, even when 0.
            int val_itemId = obj.itemId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_itemId, writer);
            string val_senderFBName = obj.senderFBName;
            if(val_senderFBName != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_senderFBName, writer);
            }
            string val_senderProfileId = obj.senderProfileId;
            if(val_senderProfileId != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val_senderProfileId, writer);
            }
        }
        /// <summary>
        /// Fields may arrive in any order, since each case assigns its own member; field 4 before
        /// field 1 decodes the same.
        /// </summary>
        private static Belsavel.Core.GameContext.GiftMessage Read(Belsavel.Core.GameContext.GiftMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.GiftMessage created = new Belsavel.Core.GameContext.GiftMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.giftId = value;
                        break;
                    }
                    case 2:
                        obj.itemId = source.ReadInt32();
                        break;
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.senderFBName = value;
                        break;
                    }
                    case 4: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.senderProfileId = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.GiftMessage created = new Belsavel.Core.GameContext.GiftMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// requestId goes in field 1, itemId in 2 and senderProfileId in 3. senderProfileId is
        /// field 3 here but field 4 in GiftMessage, so the bytes of one type do not decode field
        /// for field as the other.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.ReceivedRequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.ReceivedRequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.ReceivedRequestMessage), obj.GetType());
            string val_requestId = obj.requestId;
            if(val_requestId != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_requestId, writer);
            }
            int val_itemId = obj.itemId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_itemId, writer);
            string val_senderProfileId = obj.senderProfileId;
            if(val_senderProfileId != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_senderProfileId, writer);
            }
        }
        /// <summary>
        /// Strings replace current values only when their field appears; itemId is overwritten by
        /// each field 2.
        /// </summary>
        private static Belsavel.Core.GameContext.ReceivedRequestMessage Read(Belsavel.Core.GameContext.ReceivedRequestMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.ReceivedRequestMessage created = new Belsavel.Core.GameContext.ReceivedRequestMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.requestId = value;
                        break;
                    }
                    case 2:
                        obj.itemId = source.ReadInt32();
                        break;
                    case 3: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.senderProfileId = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.ReceivedRequestMessage created = new Belsavel.Core.GameContext.ReceivedRequestMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Two optional strings: fbuid in field 1, tag 0x0A, and name in field 2, tag 0x12.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage), obj.GetType());
            string val_fbuid = obj.fbuid;
            if(val_fbuid != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_fbuid, writer);
            }
            string val_name = obj.name;
            if(val_name != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_name, writer);
            }
        }
        /// <summary>
        /// A payload holding only name leaves fbuid null on a new instance.
        /// </summary>
        private static Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage Read(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage created = new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.fbuid = value;
                        break;
                    }
                    case 2: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.name = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage created = new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes no fields, so the body is empty.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.GameSettingsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.GameSettingsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.GameSettingsMessage), obj.GetType());
        }
        /// <summary>
        /// Ignores all incoming fields and returns obj or a default instance.
        /// </summary>
        private static Belsavel.Core.GameContext.GameSettingsMessage Read(Belsavel.Core.GameContext.GameSettingsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.GameSettingsMessage created = new Belsavel.Core.GameContext.GameSettingsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.GameSettingsMessage created = new Belsavel.Core.GameContext.GameSettingsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes no fields; only the type check runs.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.NewsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.NewsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.NewsMessage), obj.GetType());
        }
        /// <summary>
        /// Every field is skipped, so the result carries no decoded data.
        /// </summary>
        private static Belsavel.Core.GameContext.NewsMessage Read(Belsavel.Core.GameContext.NewsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.NewsMessage created = new Belsavel.Core.GameContext.NewsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.NewsMessage created = new Belsavel.Core.GameContext.NewsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Nests inventory, an ItemQuantityListMessage, as field 1 when it is set.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.PuzzleUserInfoMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.PuzzleUserInfoMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.PuzzleUserInfoMessage), obj.GetType());
            Belsavel.Items.ItemQuantityListMessage val_inventory = obj.inventory;
            if(val_inventory != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_inventory, writer);
                Write(val_inventory, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Merges field 1 into the current inventory object through its own reader, keeping
        /// whatever the payload does not set.
        /// </summary>
        private static Belsavel.Core.GameContext.PuzzleUserInfoMessage Read(Belsavel.Core.GameContext.PuzzleUserInfoMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.PuzzleUserInfoMessage created = new Belsavel.Core.GameContext.PuzzleUserInfoMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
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
                Belsavel.Core.GameContext.PuzzleUserInfoMessage created = new Belsavel.Core.GameContext.PuzzleUserInfoMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Each non-null UserProgressMessage in quests becomes one field-1 block, in array order.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestProgressMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestProgressMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestProgressMessage), obj.GetType());
            Belsavel.Core.GameContext.UserProgressMessage[] val_quests = obj.quests;
            if(val_quests != null) {
                foreach(Belsavel.Core.GameContext.UserProgressMessage item in val_quests) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token1 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
        /// <summary>
        /// Unlike the other repeated readers, this one handles a single element per loop pass and
        /// rebuilds the array each time: three quests in a row produce arrays of length 1, 2 and 3,
        /// the last holding all three in stream order.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestProgressMessage Read(Belsavel.Core.GameContext.QuestProgressMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestProgressMessage created = new Belsavel.Core.GameContext.QuestProgressMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // A new UserProgressMessage is read for each element; the cast on null
                        // selects the overload.
                        Belsavel.Core.GameContext.UserProgressMessage item = Read((Belsavel.Core.GameContext.UserProgressMessage)null, source);
                        ProtoReader.EndSubItem(token, source);
                        Belsavel.Core.GameContext.UserProgressMessage[] oldValues = obj.quests;
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        // One extra slot per element; the old entries are copied to the front.
                        Belsavel.Core.GameContext.UserProgressMessage[] values = new Belsavel.Core.GameContext.UserProgressMessage[oldLength + 1];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        // The new quest always goes in the last slot, so stream order is kept.
                        values[oldLength] = item;
                        obj.quests = values;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.QuestProgressMessage created = new Belsavel.Core.GameContext.QuestProgressMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// No fields are written for this type.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.InstalledBinaryListMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.InstalledBinaryListMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.InstalledBinaryListMessage), obj.GetType());
        }
        /// <summary>
        /// Reads nothing but still consumes and skips any fields present.
        /// </summary>
        private static Belsavel.Core.GameContext.InstalledBinaryListMessage Read(Belsavel.Core.GameContext.InstalledBinaryListMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.InstalledBinaryListMessage created = new Belsavel.Core.GameContext.InstalledBinaryListMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.InstalledBinaryListMessage created = new Belsavel.Core.GameContext.InstalledBinaryListMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// exactTarget as an optional string in field 1 and level as varint field 2, always
        /// written.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestCriterionMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestCriterionMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestCriterionMessage), obj.GetType());
            string val_exactTarget = obj.exactTarget;
            if(val_exactTarget != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_exactTarget, writer);
            }
            int val_level = obj.level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_level, writer);
        }
        /// <summary>
        /// level is overwritten by each field 2; exactTarget keeps its old value when field 1 is
        /// absent.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestCriterionMessage Read(Belsavel.Core.GameContext.QuestCriterionMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestCriterionMessage created = new Belsavel.Core.GameContext.QuestCriterionMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.exactTarget = value;
                        break;
                    }
                    case 2:
                        obj.level = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.QuestCriterionMessage created = new Belsavel.Core.GameContext.QuestCriterionMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes taskType as varint 1, the optional strings text, action and actionButtonText as 2
        /// to 4, the criteria array as repeated field 5 and target as a double in field 6. Numbers
        /// are always present; strings and criteria only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestTaskMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestTaskMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestTaskMessage), obj.GetType());
            int val_taskType = obj.taskType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_taskType, writer);
            string val_text = obj.text;
            if(val_text != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_text, writer);
            }
            string val_action = obj.action;
            if(val_action != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_action, writer);
            }
            string val_actionButtonText = obj.actionButtonText;
            if(val_actionButtonText != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val_actionButtonText, writer);
            }
            // Each non-null criterion becomes its own field-5 block, tag 0x2A.
            Belsavel.Core.GameContext.QuestCriterionMessage[] val_criteria = obj.criteria;
            if(val_criteria != null) {
                foreach(Belsavel.Core.GameContext.QuestCriterionMessage item in val_criteria) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token5 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token5, writer);
                }
            }
            double val_target = obj.target;
            // Tag (6 << 3) | 1 = 0x31; eight little-endian bytes follow, so 1.0 is 00 00 00 00 00
            // 00 F0 3F.
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(val_target, writer);
        }
        /// <summary>
        /// Fields merge into obj: strings and numbers overwrite when present, criteria append.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestTaskMessage Read(Belsavel.Core.GameContext.QuestTaskMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestTaskMessage created = new Belsavel.Core.GameContext.QuestTaskMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.taskType = source.ReadInt32();
                        break;
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.text = value;
                        break;
                    }
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.action = value;
                        break;
                    }
                    case 4: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.actionButtonText = value;
                        break;
                    }
                    case 5: {
                        // Existing criteria stay in front; a run of new ones is added after them.
                        Belsavel.Core.GameContext.QuestCriterionMessage[] oldValues = obj.criteria;
                        List<Belsavel.Core.GameContext.QuestCriterionMessage> list = new List<Belsavel.Core.GameContext.QuestCriterionMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            Belsavel.Core.GameContext.QuestCriterionMessage item = Read((Belsavel.Core.GameContext.QuestCriterionMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.QuestCriterionMessage[] values = new Belsavel.Core.GameContext.QuestCriterionMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.criteria = values;
                        break;
                    }
                    case 6:
                        // Expects the Fixed64 wire type used by the writer; the eight bytes are
                        // decoded as an IEEE double.
                        obj.target = source.ReadDouble();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.QuestTaskMessage created = new Belsavel.Core.GameContext.QuestTaskMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes twelve fields in number order: title and icon strings, the tasks array, three
        /// nested views, four numeric ids and times, an expired view of type IntroViewMessage and a
        /// currency reward group. Numeric fields 7 to 10 are always written; strings and nested
        /// fields only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.QuestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.QuestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestMessage), obj.GetType());
            string val_title = obj.title;
            if(val_title != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_title, writer);
            }
            string val_icon = obj.icon;
            if(val_icon != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_icon, writer);
            }
            Belsavel.Core.GameContext.QuestTaskMessage[] val_tasks = obj.tasks;
            if(val_tasks != null) {
                foreach(Belsavel.Core.GameContext.QuestTaskMessage item in val_tasks) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token3 = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token3, writer);
                }
            }
            IntroViewMessage val_introView = obj.introView;
            if(val_introView != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(val_introView, writer);
                Write(val_introView, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
            DetailsViewMessage val_detailsView = obj.detailsView;
            if(val_detailsView != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token5 = ProtoWriter.StartSubItem(val_detailsView, writer);
                Write(val_detailsView, writer);
                ProtoWriter.EndSubItem(token5, writer);
            }
            RewardViewMessage val_rewardView = obj.rewardView;
            if(val_rewardView != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token6 = ProtoWriter.StartSubItem(val_rewardView, writer);
                Write(val_rewardView, writer);
                ProtoWriter.EndSubItem(token6, writer);
            }
            // id, parentId, displayPriority and endTime are plain varints written unconditionally,
            // so zero values still appear on the wire.
            int val_id = obj.id;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_id, writer);
            int val_parentId = obj.parentId;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_parentId, writer);
            int val_displayPriority = obj.displayPriority;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_displayPriority, writer);
            long val_endTime = obj.endTime;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_endTime, writer);
            IntroViewMessage val_expiredView = obj.expiredView;
            if(val_expiredView != null) {
                // expiredView uses the IntroViewMessage encoder, so it has the same inner layout
                // as introView but its own tag, 0x5A for field 11.
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token11 = ProtoWriter.StartSubItem(val_expiredView, writer);
                Write(val_expiredView, writer);
                ProtoWriter.EndSubItem(token11, writer);
            }
            Belsavel.Currency.GameCurrencyAmountGroupMessage val_currencyReward = obj.currencyReward;
            if(val_currencyReward != null) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token12 = ProtoWriter.StartSubItem(val_currencyReward, writer);
                Write(val_currencyReward, writer);
                ProtoWriter.EndSubItem(token12, writer);
            }
        }
        /// <summary>
        /// Merges into obj: scalars and strings overwrite, tasks append, and every nested view or
        /// reward merges into its current instance.
        /// </summary>
        private static Belsavel.Core.GameContext.QuestMessage Read(Belsavel.Core.GameContext.QuestMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.QuestMessage created = new Belsavel.Core.GameContext.QuestMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.title = value;
                        break;
                    }
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.icon = value;
                        break;
                    }
                    case 3: {
                        Belsavel.Core.GameContext.QuestTaskMessage[] oldValues = obj.tasks;
                        List<Belsavel.Core.GameContext.QuestTaskMessage> list = new List<Belsavel.Core.GameContext.QuestTaskMessage>();
                        int field = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            Belsavel.Core.GameContext.QuestTaskMessage item = Read((Belsavel.Core.GameContext.QuestTaskMessage)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while(source.TryReadFieldHeader(field));
                        int oldLength = oldValues == null ? 0 : oldValues.Length;
                        Belsavel.Core.GameContext.QuestTaskMessage[] values = new Belsavel.Core.GameContext.QuestTaskMessage[oldLength + list.Count];
                        if(oldLength != 0)
                            oldValues.CopyTo(values, 0);
                        list.CopyTo(values, oldLength);
                        obj.tasks = values;
                        break;
                    }
                    case 4: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // introView and expiredView share a type but not a field number, so each
                        // case merges into its own member.
                        IntroViewMessage value = Read(obj.introView, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.introView = value;
                        break;
                    }
                    case 5: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        DetailsViewMessage value = Read(obj.detailsView, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.detailsView = value;
                        break;
                    }
                    case 6: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        RewardViewMessage value = Read(obj.rewardView, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.rewardView = value;
                        break;
                    }
                    case 7:
                        obj.id = source.ReadInt32();
                        break;
                    case 8:
                        obj.parentId = source.ReadInt32();
                        break;
                    case 9:
                        obj.displayPriority = source.ReadInt32();
                        break;
                    case 10:
                        obj.endTime = source.ReadInt64();
                        break;
                    case 11: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Field 11 arrives as an IntroViewMessage and is merged into expiredView,
                        // never into introView.
                        IntroViewMessage value = Read(obj.expiredView, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.expiredView = value;
                        break;
                    }
                    case 12: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Currency.GameCurrencyAmountGroupMessage value = Read(obj.currencyReward, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.currencyReward = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.QuestMessage created = new Belsavel.Core.GameContext.QuestMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Two booleans, each a varint of 0 or 1: effects sound in field 1 and music in field 2.
        /// Both on encodes as 0x08 0x01 0x10 0x01.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.SoundSettingsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.SoundSettingsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.SoundSettingsMessage), obj.GetType());
            bool val_isEffectsSoundEnabled = obj.isEffectsSoundEnabled;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isEffectsSoundEnabled, writer);
            bool val_isMusicSoundEnabled = obj.isMusicSoundEnabled;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isMusicSoundEnabled, writer);
        }
        /// <summary>
        /// Missing fields keep the current booleans, so merging a payload with only field 2 changes
        /// just isMusicSoundEnabled.
        /// </summary>
        private static Belsavel.Core.GameContext.SoundSettingsMessage Read(Belsavel.Core.GameContext.SoundSettingsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.SoundSettingsMessage created = new Belsavel.Core.GameContext.SoundSettingsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.isEffectsSoundEnabled = source.ReadBoolean();
                        break;
                    case 2:
                        obj.isMusicSoundEnabled = source.ReadBoolean();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.SoundSettingsMessage created = new Belsavel.Core.GameContext.SoundSettingsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// One boolean, always written: false still costs 0x08 0x00.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.NotificationSettingsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.NotificationSettingsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.NotificationSettingsMessage), obj.GetType());
            bool val_isAllLocalNotificationEnabled = obj.isAllLocalNotificationEnabled;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isAllLocalNotificationEnabled, writer);
        }
        /// <summary>
        /// Sets the flag from field 1 when present and otherwise keeps the current value.
        /// </summary>
        private static Belsavel.Core.GameContext.NotificationSettingsMessage Read(Belsavel.Core.GameContext.NotificationSettingsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.NotificationSettingsMessage created = new Belsavel.Core.GameContext.NotificationSettingsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.isAllLocalNotificationEnabled = source.ReadBoolean();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.NotificationSettingsMessage created = new Belsavel.Core.GameContext.NotificationSettingsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Nests SoundSettingsMessage in field 1 and NotificationSettingsMessage in field 2, each
        /// only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.UserSettingsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.UserSettingsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.UserSettingsMessage), obj.GetType());
            Belsavel.Core.GameContext.SoundSettingsMessage val_soundSettings = obj.soundSettings;
            if(val_soundSettings != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_soundSettings, writer);
                Write(val_soundSettings, writer);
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
        /// Both nested readers merge into the existing settings objects, so a partial update keeps
        /// the flags it does not mention.
        /// </summary>
        private static Belsavel.Core.GameContext.UserSettingsMessage Read(Belsavel.Core.GameContext.UserSettingsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.UserSettingsMessage created = new Belsavel.Core.GameContext.UserSettingsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.GameContext.SoundSettingsMessage value = Read(obj.soundSettings, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.soundSettings = value;
                        break;
                    }
                    case 2: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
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
                Belsavel.Core.GameContext.UserSettingsMessage created = new Belsavel.Core.GameContext.UserSettingsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes nineteen fields in number order; ints, longs and booleans are always emitted,
        /// while the strings, the unlockedItemIds list and settings appear only when non-null.
        /// Fields 16 to 19 need two-byte tags: field 19 as a varint is 0x98 0x01, because the tag
        /// value 152 is above 127.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.UserInfoMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.UserInfoMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.UserInfoMessage), obj.GetType());
            int val_id = obj.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_id, writer);
            string val_mobId = obj.mobId;
            if(val_mobId != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_mobId, writer);
            }
            string val_name = obj.name;
            if(val_name != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_name, writer);
            }
            string val_facebookId = obj.facebookId;
            if(val_facebookId != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val_facebookId, writer);
            }
            int val_level = obj.level;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_level, writer);
            // experience and cashLastCheckpoint are longs written with WriteInt64; the other
            // counters are int32.
            long val_experience = obj.experience;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_experience, writer);
            int val_cash = obj.cash;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cash, writer);
            long val_cashLastCheckpoint = obj.cashLastCheckpoint;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_cashLastCheckpoint, writer);
            int val_energy = obj.energy;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_energy, writer);
            int val_favorAmount = obj.favorAmount;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_favorAmount, writer);
            int val_happiness = obj.happiness;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_happiness, writer);
            List<string> val_unlockedItemIds = obj.unlockedItemIds;
            if(val_unlockedItemIds != null) {
                // Null ids are skipped, so a list [a, null, b] reads back as [a, b].
                foreach(string item in val_unlockedItemIds) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            Belsavel.Core.GameContext.UserSettingsMessage val_settings = obj.settings;
            if(val_settings != null) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token13 = ProtoWriter.StartSubItem(val_settings, writer);
                Write(val_settings, writer);
                ProtoWriter.EndSubItem(token13, writer);
            }
            int val_lastPurchaseTime = obj.lastPurchaseTime;
            // lastPurchaseTime is an int32 here, unlike the long time fields elsewhere in this
            // class.
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_lastPurchaseTime, writer);
            bool val_isTestingUser = obj.isTestingUser;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isTestingUser, writer);
            bool val_receivedFbInitialLoginBonus = obj.receivedFbInitialLoginBonus;
            // Field 16 is the first whose tag exceeds one byte: (16 << 3) = 128, written as 0x80
            // 0x01.
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_receivedFbInitialLoginBonus, writer);
            bool val_loggedInToFbAtLeastOnce = obj.loggedInToFbAtLeastOnce;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_loggedInToFbAtLeastOnce, writer);
            bool val_isPayer = obj.isPayer;
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isPayer, writer);
            int val_source = obj.source;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_source, writer);
        }
        /// <summary>
        /// Merges into obj: scalars and strings overwrite when present, unlockedItemIds appends,
        /// settings merges.
        /// </summary>
        private static Belsavel.Core.GameContext.UserInfoMessage Read(Belsavel.Core.GameContext.UserInfoMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.UserInfoMessage created = new Belsavel.Core.GameContext.UserInfoMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.id = source.ReadInt32();
                        break;
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.mobId = value;
                        break;
                    }
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.name = value;
                        break;
                    }
                    case 4: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.facebookId = value;
                        break;
                    }
                    case 5:
                        obj.level = source.ReadInt32();
                        break;
                    case 6:
                        obj.experience = source.ReadInt64();
                        break;
                    case 7:
                        obj.cash = source.ReadInt32();
                        break;
                    case 8:
                        obj.cashLastCheckpoint = source.ReadInt64();
                        break;
                    case 9:
                        obj.energy = source.ReadInt32();
                        break;
                    case 10:
                        obj.favorAmount = source.ReadInt32();
                        break;
                    case 11:
                        obj.happiness = source.ReadInt32();
                        break;
                    case 12: {
                        // Unlike the array fields, the existing list is reused and appended to in
                        // place; a new List is made only when none exists.
                        List<string> existing = obj.unlockedItemIds;
                        List<string> list = existing;
                        if(list == null)
                            list = new List<string>();
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        // Assigns back only when a new list was created; otherwise the additions
                        // are already in obj's list.
                        if(!ReferenceEquals(existing, list))
                            obj.unlockedItemIds = list;
                        break;
                    }
                    case 13: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        Belsavel.Core.GameContext.UserSettingsMessage value = Read(obj.settings, source);
                        ProtoReader.EndSubItem(token, source);
                        if(value != null)
                            obj.settings = value;
                        break;
                    }
                    case 14:
                        obj.lastPurchaseTime = source.ReadInt32();
                        break;
                    case 15:
                        obj.isTestingUser = source.ReadBoolean();
                        break;
                    case 16:
                        obj.receivedFbInitialLoginBonus = source.ReadBoolean();
                        break;
                    case 17:
                        obj.loggedInToFbAtLeastOnce = source.ReadBoolean();
                        break;
                    case 18:
                        obj.isPayer = source.ReadBoolean();
                        break;
                    case 19:
                        obj.source = source.ReadInt32();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.UserInfoMessage created = new Belsavel.Core.GameContext.UserInfoMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// questId as an int32 varint in field 1 and startTime as an int64 varint in field 2, both
        /// always written.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.UserProgressMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.GameContext.UserProgressMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.UserProgressMessage), obj.GetType());
            int val_questId = obj.questId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_questId, writer);
            long val_startTime = obj.startTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_startTime, writer);
        }
        /// <summary>
        /// Each field overwrites its member; a new UserProgressMessage is created when obj is null,
        /// as the QuestProgressMessage reader does for every element.
        /// </summary>
        private static Belsavel.Core.GameContext.UserProgressMessage Read(Belsavel.Core.GameContext.UserProgressMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.GameContext.UserProgressMessage created = new Belsavel.Core.GameContext.UserProgressMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.questId = source.ReadInt32();
                        break;
                    case 2:
                        obj.startTime = source.ReadInt64();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.GameContext.UserProgressMessage created = new Belsavel.Core.GameContext.UserProgressMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Each non-null feature string becomes its own field 1.
        /// </summary>
        private static void Write(Belsavel.Core.AppVersionsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AppVersionsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppVersionsMessage), obj.GetType());
            List<string> val_supportedFeatures = obj.supportedFeatures;
            if(val_supportedFeatures != null) {
                foreach(string item in val_supportedFeatures) {
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
        }
        /// <summary>
        /// Appends to supportedFeatures, so reading into an existing instance adds after the
        /// features it already holds.
        /// </summary>
        private static Belsavel.Core.AppVersionsMessage Read(Belsavel.Core.AppVersionsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AppVersionsMessage created = new Belsavel.Core.AppVersionsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        List<string> list = obj.supportedFeatures;
                        // The new list is stored on obj before any string is read, so every string
                        // read lands in the list obj holds.
                        if(list == null)
                            obj.supportedFeatures = list = new List<string>();
                        int field = source.FieldNumber;
                        do {
                            list.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(field));
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.AppVersionsMessage created = new Belsavel.Core.AppVersionsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes no fields; only the type check runs.
        /// </summary>
        private static void Write(Belsavel.Core.AssetLODDeviceTierCacheMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AssetLODDeviceTierCacheMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AssetLODDeviceTierCacheMessage), obj.GetType());
        }
        /// <summary>
        /// Skips everything and returns obj or a default instance.
        /// </summary>
        private static Belsavel.Core.AssetLODDeviceTierCacheMessage Read(Belsavel.Core.AssetLODDeviceTierCacheMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AssetLODDeviceTierCacheMessage created = new Belsavel.Core.AssetLODDeviceTierCacheMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.AssetLODDeviceTierCacheMessage created = new Belsavel.Core.AssetLODDeviceTierCacheMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes four optional name and location strings in fields 1 to 4, contentVersion as its
        /// ToString text in field 5 and md5 as raw bytes in field 6, each only when non-null.
        /// </summary>
        private static void Write(Belsavel.Core.AssetMetaInfoMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AssetMetaInfoMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AssetMetaInfoMessage), obj.GetType());
            string val_assetName = obj.assetName;
            if(val_assetName != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val_assetName, writer);
            }
            string val_assetPath = obj.assetPath;
            if(val_assetPath != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val_assetPath, writer);
            }
            string val_bundleName = obj.bundleName;
            if(val_bundleName != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val_bundleName, writer);
            }
            string val_bundleLocation = obj.bundleLocation;
            if(val_bundleLocation != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val_bundleLocation, writer);
            }
            Version val_contentVersion = obj.contentVersion;
            if(val_contentVersion != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // Version is sent as text: new Version(1, 2, 3).ToString() gives "1.2.3". Only
                // defined components are printed, so a two-part version stays two-part.
                ProtoWriter.WriteString(val_contentVersion.ToString(), writer);
            }
            byte[] val_md5 = obj.md5;
            if(val_md5 != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteBytes(val_md5, writer);
            }
        }
        /// <summary>
        /// Strings overwrite when present, contentVersion is parsed from text, and md5 is extended
        /// with any further bytes.
        /// </summary>
        private static Belsavel.Core.AssetMetaInfoMessage Read(Belsavel.Core.AssetMetaInfoMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AssetMetaInfoMessage created = new Belsavel.Core.AssetMetaInfoMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.assetName = value;
                        break;
                    }
                    case 2: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.assetPath = value;
                        break;
                    }
                    case 3: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bundleName = value;
                        break;
                    }
                    case 4: {
                        String value = source.ReadString();
                        if(value != null)
                            obj.bundleLocation = value;
                        break;
                    }
                    case 5: {
                        String value = source.ReadString();
                        // The text is parsed by the Version constructor, which throws unless it
                        // has two to four non-negative integer parts; "1.2.3" yields Build 3 and
                        // Revision -1.
                        if(value != null)
                            obj.contentVersion = new Version(value);
                        break;
                    }
                    case 6: {
                        // As with gameContext, a repeated field 6 appends: two 16-byte md5 fields
                        // in one payload leave a 32-byte array.
                        byte[] value = ProtoReader.AppendBytes(obj.md5, source);
                        if(value != null)
                            obj.md5 = value;
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.AssetMetaInfoMessage created = new Belsavel.Core.AssetMetaInfoMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
    }
}
