/*
 * Converts three bingo message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, inside the S8ProtobufTypeModel type model. Each Write overload is
 * chosen by the static type of its argument. It checks the exact runtime type and emits fields in
 * ascending order, wrapping each nested message in a StartSubItem and EndSubItem pair around the
 * matching Write overload. Each Read overload takes fields in any order, creates and registers its
 * result lazily, and merges values into it, appending repeated fields and passing existing nested
 * messages to the matching Read overload. The writer or reader is the only shared state, and its
 * sub-item tokens must close in nested order.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Serializes a GameTypeMessage as fields 1 to 25 in ascending order. Value-type fields are
        /// always written, even when zero or false, while null strings, arrays and sub-messages are
        /// left out entirely, so a reader cannot tell an absent reference from one that was never
        /// set.
        /// </summary>
        private static void Write(Belsavel.Game.Bingo.GameTypeMessage obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance would lose its extra members
            // here, so it is rejected instead of being silently truncated.
            if (obj.GetType() != typeof(Belsavel.Game.Bingo.GameTypeMessage))
            {
                // The check runs before any field header is written, so when
                // ThrowUnexpectedSubtype throws, the writer holds nothing from this object.
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.Bingo.GameTypeMessage), obj.GetType());
            }
            // Field 1 has no null or default test, so an id of 0 still costs two bytes: the header
            // byte (1 << 3) | 0 = 8 and a single zero value byte.
            int tmpgameTypeId = obj.gameTypeId;
            // Int32 values go through WriteInt32 as varints. A negative value such as -1 takes ten
            // bytes, while a small positive one such as 5 takes one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpgameTypeId, writer);
            // A null name writes nothing, while an empty string still writes the header and a zero
            // length, so the two stay distinguishable on the wire.
            if (obj.name != null)
            {
                string tmpname = obj.name;
                // The String wire type means length-delimited: the tag is (2 << 3) | 2 = 18, and
                // WriteString then emits the UTF-8 byte count before the bytes, so "Bingo" takes
                // one tag byte, one length byte and five data bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpname, writer);
            }
            {
                // ballCount, ballsPerRelease and ballGroupCount are written with no range check,
                // so zero or negative counts pass through as given and Read restores them as
                // given.
                int tmpballCount = obj.ballCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpballCount, writer);
            }
            {
                int tmpballsPerRelease = obj.ballsPerRelease;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpballsPerRelease, writer);
            }
            {
                // Field 5 is a float, so it travels as Fixed32, four little-endian bytes, and not
                // as a varint like the other numeric fields.
                float tmpsecondsPerRelease = obj.secondsPerRelease;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
                // WriteSingle stores the float without rounding or range checks, and case 5 of
                // Read restores it with ReadSingle, so a value such as 0.5 survives the round trip
                // exactly.
                ProtoBuf.ProtoWriter.WriteSingle(tmpsecondsPerRelease, writer);
            }
            {
                int tmpballGroupCount = obj.ballGroupCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                // ballGroupCount is written even when 0, as its header byte followed by a single
                // zero byte.
                ProtoBuf.ProtoWriter.WriteInt32(tmpballGroupCount, writer);
            }
            // Repeated strings are written unpacked, one field-7 header per element, because
            // length-delimited values cannot be packed.
            if (obj.ballImageNames != null)
            {
                // The array reference is read once into a local, so the null check and the loop
                // below see the same array.
                string[] tmpballImageNames = obj.ballImageNames;
                // The loop visits every index, nulls included, and writes at most one field-7
                // entry per element, so an empty array writes no bytes at all for field 7.
                for (int i = 0; i < tmpballImageNames.Length; i++)
                {
                    // Null elements are dropped rather than written, so an array of {"a", null,
                    // "b"} comes back from Read as two elements, {"a", "b"}, and the indexes after
                    // a null shift down.
                    if (tmpballImageNames[i] != null)
                    {
                        // Field 7 gets one header per element, so three non-null names give three
                        // field-7 entries, which Read drains in a single pass when they sit next
                        // to each other.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(tmpballImageNames[i], writer);
                    }
                }
            }
            // ballSoundsPrefix follows the same null rule as name and is written as field 8 only
            // when non-null.
            if (obj.ballSoundsPrefix != null)
            {
                string tmpballSoundsPrefix = obj.ballSoundsPrefix;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpballSoundsPrefix, writer);
            }
            {
                // Booleans go out as a one-byte varint, 1 for true and 0 for false. False is still
                // written, so every encoding of this message carries fields 9, 10 and 12.
                bool tmpinvalidDaubEnabled = obj.invalidDaubEnabled;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(tmpinvalidDaubEnabled, writer);
            }
            {
                bool tmpinstantPowerUpPurchaseEnabled = obj.instantPowerUpPurchaseEnabled;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(tmpinstantPowerUpPurchaseEnabled, writer);
            }
            // Each power-up id gets its own field-11 header, which is the unpacked form. Read also
            // accepts the packed form, so either layout decodes to the same array.
            if (obj.disabledPowerUps != null)
            {
                // As with the image names, the array is read once into a local before the loop.
                int[] tmpdisabledPowerUps = obj.disabledPowerUps;
                // An empty array writes nothing and reads back as null or unchanged, not as a
                // zero-length array.
                for (int i = 0; i < tmpdisabledPowerUps.Length; i++)
                {
                    // In the unpacked form each id costs its own header byte plus its varint, so
                    // {3, 7, 9} takes six bytes here. The packed form would take five: one header,
                    // one length and three values.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(tmpdisabledPowerUps[i], writer);
                }
            }
            {
                bool tmpshowWinPattern = obj.showWinPattern;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(tmpshowWinPattern, writer);
            }
            {
                int tmpwinDaubCount = obj.winDaubCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                // winDaubCount is written unconditionally like the other int32 fields, with no
                // lower or upper bound enforced here.
                ProtoBuf.ProtoWriter.WriteInt32(tmpwinDaubCount, writer);
            }
            // A non-null displayInfoMessage always writes at least the field-14 header and a
            // length, even if its own Write emits no fields. A null one writes nothing, so Read
            // can tell the two apart.
            if (obj.displayInfoMessage != null)
            {
                Belsavel.Game.Bingo.GameTypeDisplayInfoMessage tmpdisplayInfoMessage = obj.displayInfoMessage;
                // Nested messages are length-delimited. StartSubItem reserves the length and
                // EndSubItem fills it in after the inner Write, so both calls must always wrap the
                // inner Write as a pair.
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken1 = ProtoBuf.ProtoWriter.StartSubItem(tmpdisplayInfoMessage, writer);
                // This call resolves to the GameTypeDisplayInfoMessage overload because
                // tmpdisplayInfoMessage has that static type. It is not a recursive call to this
                // method.
                Write(tmpdisplayInfoMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken1, writer);
            }
            {
                int tmpgameIntroTutorialId = obj.gameIntroTutorialId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                // gameIntroTutorialId is written even when 0, so a reader cannot tell a zero id
                // from one left at its default.
                ProtoBuf.ProtoWriter.WriteInt32(tmpgameIntroTutorialId, writer);
            }
            {
                int tmpenergyBetPerCardMin = obj.energyBetPerCardMin;
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                // The minimum, maximum and default bets are written independently. Nothing here
                // checks that the default lies between the other two, so any combination
                // round-trips as given.
                ProtoBuf.ProtoWriter.WriteInt32(tmpenergyBetPerCardMin, writer);
            }
            {
                int tmpenergyBetPerCardMax = obj.energyBetPerCardMax;
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpenergyBetPerCardMax, writer);
            }
            {
                int tmpenergyBetPerCardDefault = obj.energyBetPerCardDefault;
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpenergyBetPerCardDefault, writer);
            }
            // Fields 19 to 23 repeat the pattern of name: each particle name is written only when
            // non-null, and Read ignores a null result for it, so an unset name stays unset after
            // a round trip.
            if (obj.validDaubParticleName != null)
            {
                string tmpvalidDaubParticleName = obj.validDaubParticleName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpvalidDaubParticleName, writer);
            }
            if (obj.invalidDaubParticleName != null)
            {
                string tmpinvalidDaubParticleName = obj.invalidDaubParticleName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpinvalidDaubParticleName, writer);
            }
            if (obj.invalidDaubPreventedParticleName != null)
            {
                string tmpinvalidDaubPreventedParticleName = obj.invalidDaubPreventedParticleName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpinvalidDaubPreventedParticleName, writer);
            }
            if (obj.undaubParticleName != null)
            {
                string tmpundaubParticleName = obj.undaubParticleName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpundaubParticleName, writer);
            }
            if (obj.extraValidDaubParticleName != null)
            {
                string tmpextraValidDaubParticleName = obj.extraValidDaubParticleName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmpextraValidDaubParticleName, writer);
            }
            {
                int tmpcardWidth = obj.cardWidth;
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                // Card width and height are plain int32 varints, so a 5 by 5 card costs four bytes
                // in total, a header byte and a value byte for each dimension.
                ProtoBuf.ProtoWriter.WriteInt32(tmpcardWidth, writer);
            }
            {
                int tmpcardHeight = obj.cardHeight;
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpcardHeight, writer);
            }
        }
        /// <summary>
        /// Merges fields from the reader into obj, or into a new instance when obj is null, and
        /// returns the result. A field that appears more than once keeps its last scalar value,
        /// while repeated fields are appended.
        /// </summary>
        private static Belsavel.Game.Bingo.GameTypeMessage Read(Belsavel.Game.Bingo.GameTypeMessage obj, ProtoBuf.ProtoReader reader)
        {

            // num holds the field number from the header just read. That header's wire type stays
            // available as reader.WireType, which case 11 inspects.
            int num;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop. Fields may arrive in any order.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Case numbers must match the field numbers used by Write. A field added on the
                // write side without a case here falls to the default case and is skipped on read.
                switch (num)
                {
                    case 1:
                        // Every case creates the instance lazily on the first field. NoteObject
                        // registers it with the reader before any nested read, so reference
                        // tracking sees the object that will be returned.
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // Scalars simply overwrite, so if field 1 arrives twice with 4 and
                            // then 9, gameTypeId ends as 9. An id already present on a passed-in
                            // obj is replaced the same way.
                            int tmpvalue7 = reader.ReadInt32();
                            obj.gameTypeId = tmpvalue7;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue10 = reader.ReadString();
                            // A null result leaves the existing name in place, so a merge never
                            // clears a string that was already set.
                            if (tmpvalue10 != null)
                            {
                                obj.name = tmpvalue10;
                            }
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue13 = reader.ReadInt32();
                            // ballCount takes the last field-3 value seen, so merging into an
                            // existing object replaces its count rather than adding to it.
                            obj.ballCount = tmpvalue13;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue16 = reader.ReadInt32();
                            obj.ballsPerRelease = tmpvalue16;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // ReadSingle pairs with the Fixed32 written for field 5. The value is
                            // stored without checks, so zero or negative seconds are kept as sent.
                            float tmpvalue19 = reader.ReadSingle();
                            obj.secondsPerRelease = tmpvalue19;
                        }
                        break;
                    case 6:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue22 = reader.ReadInt32();
                            obj.ballGroupCount = tmpvalue22;
                        }
                        break;
                    case 7:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // Repeated strings are appended to any existing array instead of
                            // replacing it. An existing {"a"} plus incoming "b","c" becomes
                            // {"a","b","c"}.
                            string[] tmpcollection25 = obj.ballImageNames;
                            // A fresh list is made on every pass through this case, so it holds
                            // only the names read in this pass before they are appended.
                            List<string> list = new List<string>();
                            // Consecutive field-7 entries are drained in one pass, because
                            // TryReadFieldHeader consumes the next header only when it carries the
                            // same field number. Entries split apart by other fields land in later
                            // passes and are still appended in their order.
                            int tmpread25 = reader.FieldNumber;
                            // The do loop runs its body at least once because ReadFieldHeader
                            // already consumed the first field-7 header before the switch chose
                            // this case.
                            do
                            {
                                // Each value is added exactly as ReadString returns it, without
                                // the null test applied to the single string fields.
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(tmpread25));
                            // A new array sized old length plus new count is built on each pass,
                            // because arrays cannot grow in place. For example, 2 existing names
                            // plus 3 read ones gives 5.
                            string[] tmpnewarr25 = new string[(tmpcollection25 == null ? 0 : tmpcollection25.Length) + list.Count];
                            // The old length uses the same null test as the size above, so a null
                            // array counts as 0 and the copy just below is skipped.
                            int tmpoldcount25 = (tmpcollection25 == null ? 0 : tmpcollection25.Length);
                            if (tmpoldcount25 != 0)
                            {
                                // Old elements go first and new ones follow at index
                                // tmpoldcount25, which keeps wire order. With 2 existing names,
                                // the first newly read name lands at index 2.
                                tmpcollection25.CopyTo(tmpnewarr25, 0);
                            }
                            list.CopyTo(tmpnewarr25, tmpoldcount25);
                            tmpcollection25 = tmpnewarr25;
                            // This check is always true, since tmpnewarr25 was just allocated.
                            if (tmpcollection25 != null)
                            {
                                // The member is pointed at a new array, so any other reference to
                                // the previous array does not see the appended names.
                                obj.ballImageNames = tmpcollection25;
                            }
                        }
                        break;
                    case 8:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue28 = reader.ReadString();
                            if (tmpvalue28 != null)
                            {
                                obj.ballSoundsPrefix = tmpvalue28;
                            }
                        }
                        break;
                    case 9:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            bool tmpvalue31 = reader.ReadBoolean();
                            // Fields 9, 10 and 12 are read with ReadBoolean, and each keeps only
                            // the last value seen for its field number.
                            obj.invalidDaubEnabled = tmpvalue31;
                        }
                        break;
                    case 10:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            bool tmpvalue32 = reader.ReadBoolean();
                            obj.instantPowerUpPurchaseEnabled = tmpvalue32;
                        }
                        break;
                    case 11:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // disabledPowerUps is merged like ballImageNames: existing ids stay at
                            // the front and newly read ids are appended after them.
                            int[] tmpcollection35 = obj.disabledPowerUps;
                            List<int> list = new List<int>();
                            // A String wire type means the packed form. It is a single
                            // length-delimited block of varints read until the sub-item is
                            // exhausted, so [3,7] packed and two unpacked field-11 entries both
                            // give {3,7}.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                // StartSubItem reads the block's length prefix and confines the
                                // reader to that many bytes until the matching EndSubItem.
                                ProtoBuf.SubItemToken token35 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The loop stops once the declared byte length is used up, so a
                                // packed block of length 0 adds no ids.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                // EndSubItem must come after the inner loop so that the next
                                // ReadFieldHeader resumes right after the packed block.
                                ProtoBuf.ProtoReader.EndSubItem(token35, reader);
                            }
                            else
                            {
                                // This is the unpacked form, one varint per field-11 header, read
                                // while the same field number keeps following.
                                int tmpread35 = reader.FieldNumber;
                                // This do loop, like the one for field 7, runs at least once
                                // because the first field-11 header was already consumed before
                                // the switch.
                                do
                                {
                                    list.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(tmpread35));
                            }
                            // The new array is built even when this pass read nothing. For
                            // example, a null disabledPowerUps plus an empty packed block yields
                            // new int[0], a zero-length array and not null.
                            int[] tmpnewarr35 = new int[(tmpcollection35 == null ? 0 : tmpcollection35.Length) + list.Count];
                            int tmpoldcount35 = (tmpcollection35 == null ? 0 : tmpcollection35.Length);
                            if (tmpoldcount35 != 0)
                            {
                                tmpcollection35.CopyTo(tmpnewarr35, 0);
                            }
                            list.CopyTo(tmpnewarr35, tmpoldcount35);
                            tmpcollection35 = tmpnewarr35;
                            if (tmpcollection35 != null)
                            {
                                obj.disabledPowerUps = tmpcollection35;
                            }
                        }
                        break;
                    case 12:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            bool tmpvalue36 = reader.ReadBoolean();
                            obj.showWinPattern = tmpvalue36;
                        }
                        break;
                    case 13:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue39 = reader.ReadInt32();
                            obj.winDaubCount = tmpvalue39;
                        }
                        break;
                    case 14:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // The existing displayInfoMessage is handed to the nested Read, so
                            // incoming fields merge into it instead of replacing it. The nested
                            // Read creates one when it is null.
                            Belsavel.Game.Bingo.GameTypeDisplayInfoMessage tmptoken42 = obj.displayInfoMessage;
                            // The nested read must sit between StartSubItem and EndSubItem.
                            // EndSubItem checks that exactly the declared length was consumed.
                            ProtoBuf.SubItemToken token42 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Because tmptoken42 is typed as GameTypeDisplayInfoMessage, this
                            // resolves to that overload, which reads only within the limit set by
                            // StartSubItem.
                            Belsavel.Game.Bingo.GameTypeDisplayInfoMessage tmpvalue42 = Read(tmptoken42, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token42, reader);
                            // Only a non-null result replaces the member, so the previous
                            // displayInfoMessage survives if nothing comes back.
                            if (tmpvalue42 != null)
                            {
                                obj.displayInfoMessage = tmpvalue42;
                            }
                        }
                        break;
                    case 15:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue44 = reader.ReadInt32();
                            obj.gameIntroTutorialId = tmpvalue44;
                        }
                        break;
                    case 16:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue47 = reader.ReadInt32();
                            // The minimum, maximum and default bets are assigned as each field
                            // arrives, with no cross-check, so a stream can leave
                            // energyBetPerCardMin above energyBetPerCardMax.
                            obj.energyBetPerCardMin = tmpvalue47;
                        }
                        break;
                    case 17:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue50 = reader.ReadInt32();
                            obj.energyBetPerCardMax = tmpvalue50;
                        }
                        break;
                    case 18:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue53 = reader.ReadInt32();
                            obj.energyBetPerCardDefault = tmpvalue53;
                        }
                        break;
                    case 19:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // Like name, each particle-name case from 19 to 23 keeps the current
                            // value when ReadString yields null and otherwise overwrites it.
                            string tmpvalue56 = reader.ReadString();
                            if (tmpvalue56 != null)
                            {
                                obj.validDaubParticleName = tmpvalue56;
                            }
                        }
                        break;
                    case 20:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue59 = reader.ReadString();
                            if (tmpvalue59 != null)
                            {
                                obj.invalidDaubParticleName = tmpvalue59;
                            }
                        }
                        break;
                    case 21:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue62 = reader.ReadString();
                            if (tmpvalue62 != null)
                            {
                                obj.invalidDaubPreventedParticleName = tmpvalue62;
                            }
                        }
                        break;
                    case 22:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue65 = reader.ReadString();
                            if (tmpvalue65 != null)
                            {
                                obj.undaubParticleName = tmpvalue65;
                            }
                        }
                        break;
                    case 23:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            string tmpvalue68 = reader.ReadString();
                            if (tmpvalue68 != null)
                            {
                                obj.extraValidDaubParticleName = tmpvalue68;
                            }
                        }
                        break;
                    case 24:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue71 = reader.ReadInt32();
                            // cardWidth and cardHeight are taken as sent, so a 0 or negative size
                            // is not rejected here.
                            obj.cardWidth = tmpvalue71;
                        }
                        break;
                    case 25:
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue74 = reader.ReadInt32();
                            obj.cardHeight = tmpvalue74;
                        }
                        break;
                    // An unknown field number is skipped using its wire type, so messages from a
                    // newer schema with extra fields still decode. The skipped data is not kept.
                    default:
                        // Even an unknown field creates and registers the instance, so a message
                        // made only of unknown fields still yields a fresh object rather than
                        // null.
                        if (obj == null)
                        {
                            Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // SkipField uses the header's wire type to decide how many bytes to pass
                        // over, for example a length prefix and its bytes for String or four bytes
                        // for Fixed32.
                        reader.SkipField();
                        break;
                }
            }
            // An empty input, or one ending before any field, still yields a new default instance,
            // never null.
            if (obj == null)
            {
                Belsavel.Game.Bingo.GameTypeMessage created = new Belsavel.Game.Bingo.GameTypeMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // When an obj was passed in, that same reference is returned with the fields merged
            // into it, so callers may keep using their original instance.
            return obj;
        }
        /// <summary>
        /// Writes the tournament request: the shared request header, the embedded normal-game
        /// request, and the tournament ids. Null sub-messages are left out, and the integer ids are
        /// always written, even when zero.
        /// </summary>
        private static void Write(Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage obj, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check here matches the one for GameTypeMessage and runs before any
            // byte of this message is written.
            if (obj.GetType() != typeof(Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage))
            {
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage), obj.GetType());
            }
            // Field 1 carries the shared request header. When RequestMessage is null nothing is
            // written, and Read then leaves that member untouched instead of clearing it.
            if (obj.RequestMessage != null)
            {
                Belsavel.Core.API.RequestMessage tmpRequestMessage = obj.RequestMessage;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken1 = ProtoBuf.ProtoWriter.StartSubItem(tmpRequestMessage, writer);
                // Calls the RequestMessage overload. That one is chosen by the static type, so the
                // inner object is checked by its own exact-type rule.
                Write(tmpRequestMessage, writer);
                // The token from the StartSubItem just above is closed here, after the inner
                // Write, so the recorded length covers exactly the header's bytes.
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken1, writer);
            }
            if (obj.generateGameRequest != null)
            {
                Belsavel.Game.API.GenerateAndStartBingoGameMessage tmpgenerateGameRequest = obj.generateGameRequest;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken5 = ProtoBuf.ProtoWriter.StartSubItem(tmpgenerateGameRequest, writer);
                // The embedded game request is written through the
                // GenerateAndStartBingoGameMessage overload, so it has the same layout on the wire
                // as a standalone normal-game request.
                Write(tmpgenerateGameRequest, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken5, writer);
            }
            {
                // The five ids in fields 3 to 7 are always written, so an id of 0 is sent as an
                // explicit value rather than left out.
                int tmpeventId = obj.eventId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpeventId, writer);
            }
            {
                int tmpbracketId = obj.bracketId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpbracketId, writer);
            }
            {
                int tmpmatchId = obj.matchId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpmatchId, writer);
            }
            {
                int tmproundId = obj.roundId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmproundId, writer);
            }
            {
                // This roomId, field 7, is separate from the roomId inside generateGameRequest,
                // which is field 2 of that message. Both are written, and nothing here checks that
                // they agree.
                int tmproomId = obj.roomId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmproomId, writer);
            }
        }
        /// <summary>
        /// Merge-reads a tournament request. Nested messages are merged into any existing
        /// instances, and unknown fields are skipped.
        /// </summary>
        private static Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage Read(Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage obj, ProtoBuf.ProtoReader reader)
        {

            int num;
            // The loop has the same shape as the GameTypeMessage reader: fields arrive in any
            // order, a 0 header ends the message, and each case creates the result lazily.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // The current RequestMessage is passed in so the nested read fills it
                            // in place. It is replaced only by the non-null value that comes back.
                            Belsavel.Core.API.RequestMessage tmptoken4 = obj.RequestMessage;
                            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // tmptoken4 is typed as RequestMessage, so this resolves to the
                            // RequestMessage reader, bounded by the sub-item just opened.
                            Belsavel.Core.API.RequestMessage tmpvalue4 = Read(tmptoken4, reader);
                            // EndSubItem follows at once, so field reading resumes right after the
                            // nested header's bytes.
                            ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                            if (tmpvalue4 != null)
                            {
                                obj.RequestMessage = tmpvalue4;
                            }
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            // The embedded normal-game request merges the same way. If it is
                            // absent from the input, generateGameRequest is left as it was.
                            Belsavel.Game.API.GenerateAndStartBingoGameMessage tmptoken7 = obj.generateGameRequest;
                            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // tmptoken7 has the static type GenerateAndStartBingoGameMessage, so
                            // the same overload that reads a standalone normal-game request reads
                            // this embedded one.
                            Belsavel.Game.API.GenerateAndStartBingoGameMessage tmpvalue7 = Read(tmptoken7, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                            if (tmpvalue7 != null)
                            {
                                obj.generateGameRequest = tmpvalue7;
                            }
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue10 = reader.ReadInt32();
                            // Each id takes the last value seen for its field. Ids already on a
                            // passed-in obj survive only when their field is absent from the
                            // input.
                            obj.eventId = tmpvalue10;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue13 = reader.ReadInt32();
                            obj.bracketId = tmpvalue13;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue16 = reader.ReadInt32();
                            obj.matchId = tmpvalue16;
                        }
                        break;
                    case 6:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue19 = reader.ReadInt32();
                            obj.roundId = tmpvalue19;
                        }
                        break;
                    case 7:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        {
                            int tmpvalue22 = reader.ReadInt32();
                            obj.roomId = tmpvalue22;
                        }
                        break;
                    // Unknown fields are skipped here too, after the instance is created, so extra
                    // fields never stop the tournament request from decoding.
                    default:
                        if (obj == null)
                        {
                            Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // With no fields at all, an empty result is still created and registered, so this
            // method never returns null.
            if (obj == null)
            {
                Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage created = new Belsavel.Game.API.GenerateAndStartBingoFlashTournamentGameMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes a normal-game request. Fields 1 to 7 are in order, then allowFreeRetry at field
        /// 100, so fields 8 to 99 are unused in this layout.
        /// </summary>
        private static void Write(Belsavel.Game.API.GenerateAndStartBingoGameMessage obj, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check is the same as in the other two Write methods and runs before
            // any byte of this message is written.
            if (obj.GetType() != typeof(Belsavel.Game.API.GenerateAndStartBingoGameMessage))
            {
                ThrowUnexpectedSubtype(typeof(Belsavel.Game.API.GenerateAndStartBingoGameMessage), obj.GetType());
            }
            // Field 1 is the same RequestMessage sub-message as in the tournament request, written
            // with the same overload, so both requests share the header's layout.
            if (obj.RequestMessage != null)
            {
                Belsavel.Core.API.RequestMessage tmpRequestMessage = obj.RequestMessage;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken1 = ProtoBuf.ProtoWriter.StartSubItem(tmpRequestMessage, writer);
                Write(tmpRequestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken1, writer);
            }
            {
                // roomId, cardCount, autoDaubCardCount and energyBetPerCard go out as fields 2 to
                // 5 and are always written, so 0 is sent explicitly.
                int tmproomId = obj.roomId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmproomId, writer);
            }
            {
                int tmpcardCount = obj.cardCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpcardCount, writer);
            }
            {
                // autoDaubCardCount is not compared with cardCount here, so a value larger than
                // cardCount is written as given.
                int tmpautoDaubCardCount = obj.autoDaubCardCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(tmpautoDaubCardCount, writer);
            }
            {
                int tmpenergyBetPerCard = obj.energyBetPerCard;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                // energyBetPerCard is not compared with any game type's energyBetPerCardMin or
                // energyBetPerCardMax in this method.
                ProtoBuf.ProtoWriter.WriteInt32(tmpenergyBetPerCard, writer);
            }
            // cost and clientCurrency share one message type but use different field numbers, 6
            // and 7, and each is written only when non-null.
            if (obj.cost != null)
            {
                Belsavel.Currency.GameCurrencyAmountGroupMessage tmpcost = obj.cost;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken7 = ProtoBuf.ProtoWriter.StartSubItem(tmpcost, writer);
                // Write resolves to the GameCurrencyAmountGroupMessage overload. The same overload
                // serves clientCurrency, so the two fields differ on the wire only in their field
                // number.
                Write(tmpcost, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken7, writer);
            }
            if (obj.clientCurrency != null)
            {
                Belsavel.Currency.GameCurrencyAmountGroupMessage tmpclientCurrency = obj.clientCurrency;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tmptoken9 = ProtoBuf.ProtoWriter.StartSubItem(tmpclientCurrency, writer);
                Write(tmpclientCurrency, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tmptoken9, writer);
            }
            {
                bool tmpallowFreeRetry = obj.allowFreeRetry;
                // Field 100 still needs only a one-byte varint header with the Variant wire type.
                // Readers that do not know the field skip it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, writer);
                // allowFreeRetry is written even when false, as the value byte 0 after its header.
                ProtoBuf.ProtoWriter.WriteBoolean(tmpallowFreeRetry, writer);
            }
        }
    }
}
