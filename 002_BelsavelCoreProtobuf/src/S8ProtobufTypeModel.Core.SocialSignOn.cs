/*
 * Converts a set of message objects to and from the protobuf binary format through the
 * protobuf-net ProtoReader and ProtoWriter calls, with one static Write and Read overload pair per
 * type. Each Write checks the exact runtime type, then writes fields in ascending field-number
 * order. Each Read loops over field headers until the reader reports the end of the current
 * message, switching on the field number and skipping numbers it does not know. Read creates its
 * target only when needed and merges into an instance passed in. The sign-in and sign-out request
 * types nest a RequestMessage as a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        /// <summary>
        /// Writes the two timestamps as fields 1 and 2, in that order. There is no default-value
        /// check, so a zero timestamp still costs a header byte and a value byte. obj must be
        /// non-null, because GetType is called on it first.
        /// </summary>
        private static void Write(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage obj, ProtoWriter writer) {
            // This compares the exact type rather than using an is-check. An instance of a derived
            // class fails here and ThrowUnexpectedSubtype raises, because only this type's own
            // fields are written below.
            if(obj.GetType() != typeof(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage), obj.GetType());
            // Field 1 with the Variant wire type gives the tag byte (1 << 3) | 0 = 8. The value
            // follows as a base-128 varint: a small positive long takes one or two bytes, and a
            // negative one takes the full ten.
            long val_scheduledCacheResetTimestamp = obj.scheduledCacheResetTimestamp;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_scheduledCacheResetTimestamp, writer);
            long val_previousCacheResetTimestamp = obj.previousCacheResetTimestamp;
            // Field 2 as Variant gives the tag (2 << 3) | 0 = 16. Each header must come directly
            // before its own value. The order of the pairs only matters for byte-for-byte output,
            // because Read dispatches by number.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_previousCacheResetTimestamp, writer);
        }
        /// <summary>
        /// Fills either the instance passed in or a new one. When obj is non-null, fields present
        /// on the wire overwrite its values and absent fields keep what it already held, which is
        /// protobuf merge behaviour.
        /// </summary>
        private static Belsavel.Core.CleanClientAssetBundleCacheCacheMessage Read(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the input or of the enclosing
            // length-delimited sub-item. The same loop therefore works for top-level and nested
            // reads without knowing the length itself.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                // The instance is created only once a field actually arrives. A caller-supplied
                // object is never replaced, and a new one is allocated at most once per call.
                if(obj == null) {
                    Belsavel.Core.CleanClientAssetBundleCacheCacheMessage created = new Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
                    // NoteObject hands the new instance to the reader for protobuf-net's object
                    // bookkeeping. It runs straight after construction, before any field value is
                    // applied.
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        // A repeated field 1 is not an error. Each occurrence overwrites the last,
                        // so the final value on the wire wins, which is the protobuf rule for
                        // scalar fields.
                        obj.scheduledCacheResetTimestamp = source.ReadInt64();
                        break;
                    case 2:
                        obj.previousCacheResetTimestamp = source.ReadInt64();
                        break;
                    // Unknown field numbers are consumed with SkipField instead of failing, so
                    // input carrying extra fields still loads. The skipped data is not kept, so
                    // writing the object back out drops it.
                    default:
                        source.SkipField();
                        break;
                }
            }
            // Reached when the input held no fields, for example a zero-length payload. Creating
            // the instance here means Read never returns null.
            if(obj == null) {
                Belsavel.Core.CleanClientAssetBundleCacheCacheMessage created = new Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Checks the runtime type and writes nothing else. No members of this type are mapped to
        /// field numbers, so a serialized instance is zero bytes long, or an empty sub-item when
        /// nested.
        /// </summary>
        private static void Write(Belsavel.Core.ContentPackagesMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ContentPackagesMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ContentPackagesMessage), obj.GetType());
        }
        /// <summary>
        /// No fields are mapped, so every header falls through to SkipField. The result is the
        /// caller's instance untouched, or a fresh one, whatever the input held.
        /// </summary>
        private static Belsavel.Core.ContentPackagesMessage Read(Belsavel.Core.ContentPackagesMessage obj, ProtoReader source) {
            int fieldNumber;
            // The loop still has to run so every field is consumed. Otherwise a nested read would
            // leave the reader partway through the message when the caller reaches EndSubItem.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ContentPackagesMessage created = new Belsavel.Core.ContentPackagesMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    // The switch has only a default branch, so every field number is skipped.
                    // Mapping a member means adding a case here and the matching header and value
                    // in Write, with the same number and wire type.
                    default:
                        source.SkipField();
                        break;
                }
            }
            // Also reached for zero-length input, so callers always get an instance back.
            if(obj == null) {
                Belsavel.Core.ContentPackagesMessage created = new Belsavel.Core.ContentPackagesMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Same empty shape as the type above: only the type check runs, and EditUsernameMessage
        /// instances carry no data on the wire through this model.
        /// </summary>
        private static void Write(Belsavel.Core.EditUsernameMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.EditUsernameMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.EditUsernameMessage), obj.GetType());
        }
        /// <summary>
        /// Stores nothing into the object. Its only effects are consuming the input and, when obj
        /// is null, creating an instance and registering it with NoteObject.
        /// </summary>
        private static Belsavel.Core.EditUsernameMessage Read(Belsavel.Core.EditUsernameMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.EditUsernameMessage created = new Belsavel.Core.EditUsernameMessage();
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
                Belsavel.Core.EditUsernameMessage created = new Belsavel.Core.EditUsernameMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes no fields for ItemRequirementMessage. Passing an instance of a derived type still
        /// throws because of the exact-type comparison.
        /// </summary>
        private static void Write(Belsavel.Core.ItemRequirementMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ItemRequirementMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ItemRequirementMessage), obj.GetType());
        }
        /// <summary>
        /// Any bytes present are discarded field by field. A payload carrying fields for this type
        /// therefore loads as a default-constructed ItemRequirementMessage, or leaves the passed
        /// instance unchanged.
        /// </summary>
        private static Belsavel.Core.ItemRequirementMessage Read(Belsavel.Core.ItemRequirementMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ItemRequirementMessage created = new Belsavel.Core.ItemRequirementMessage();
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
                Belsavel.Core.ItemRequirementMessage created = new Belsavel.Core.ItemRequirementMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes levelExperience as a repeated, non-packed field, with a separate field-1 header
        /// for each element. For [10, 20, 30] the bytes are 08 0A 08 14 08 1E, six bytes in all.
        /// The packed form of the same list would be 0A 03 0A 14 1E.
        /// </summary>
        private static void Write(Belsavel.Core.LevelScheduleMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.LevelScheduleMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.LevelScheduleMessage), obj.GetType());
            List<long> val_levelExperience = obj.levelExperience;
            // A null list writes nothing, and so does an empty list, so the two cannot be told
            // apart on the wire. Read creates a list only when field 1 appears.
            if(val_levelExperience != null) {
                // Elements are written in list order, and Read appends them in arrival order, so
                // index positions survive a round trip.
                foreach(long item in val_levelExperience) {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt64(item, writer);
                }
            }
        }
        /// <summary>
        /// Accepts levelExperience in both repeated encodings. A protobuf reader must handle packed
        /// and unpacked data for a repeated scalar field.
        /// </summary>
        private static Belsavel.Core.LevelScheduleMessage Read(Belsavel.Core.LevelScheduleMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.LevelScheduleMessage created = new Belsavel.Core.LevelScheduleMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // The list is created on the first field-1 occurrence only. When obj
                        // already has a list, new values are appended rather than replacing it, so
                        // reading the same bytes twice into one instance doubles the entries.
                        if(obj.levelExperience == null)
                            obj.levelExperience = new List<long>();
                        // WireType.String here means a packed run: one length-delimited field
                        // holding several varints. In the example above, 0A 03 0A 14 1E arrives as
                        // a single field whose three payload bytes decode to 10, 20 and 30.
                        if(source.WireType == WireType.String) {
                            // StartSubItem reads the length prefix and limits the reader to those
                            // bytes. EndSubItem below must get the same token to restore the outer
                            // limit.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether another Variant remains inside the
                            // packed block, so the loop stops exactly at the block's end. An empty
                            // packed block adds nothing.
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
                                obj.levelExperience.Add(source.ReadInt64());
                            ProtoReader.EndSubItem(token, source);
                        } else
                            obj.levelExperience.Add(source.ReadInt64());
                        break;
                    }
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.LevelScheduleMessage created = new Belsavel.Core.LevelScheduleMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// PackageMessage has no mapped fields, so only the exact-type check runs.
        /// </summary>
        private static void Write(Belsavel.Core.PackageMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.PackageMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.PackageMessage), obj.GetType());
        }
        /// <summary>
        /// Reads no PackageMessage fields. Every header is skipped until the reader reports the end
        /// of the message.
        /// </summary>
        private static Belsavel.Core.PackageMessage Read(Belsavel.Core.PackageMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.PackageMessage created = new Belsavel.Core.PackageMessage();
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
                Belsavel.Core.PackageMessage created = new Belsavel.Core.PackageMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Nothing is written for FBXData, so a round trip yields a default-constructed object.
        /// </summary>
        private static void Write(Belsavel.Core.Editor.FBXData obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Editor.FBXData))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Editor.FBXData), obj.GetType());
        }
        /// <summary>
        /// Discards all FBXData input. The result depends only on whether obj was supplied.
        /// </summary>
        private static Belsavel.Core.Editor.FBXData Read(Belsavel.Core.Editor.FBXData obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Editor.FBXData created = new Belsavel.Core.Editor.FBXData();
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
                Belsavel.Core.Editor.FBXData created = new Belsavel.Core.Editor.FBXData();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// ProtoProcessedSkinnedFBXData contributes zero bytes. The method only guards against
        /// derived runtime types.
        /// </summary>
        private static void Write(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData), obj.GetType());
        }
        /// <summary>
        /// Skips every field. When obj is null, the created instance is still registered through
        /// NoteObject, as in every reader here.
        /// </summary>
        private static Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData Read(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData created = new Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData();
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
                Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData created = new Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// AppConfigFieldsMessage writes nothing beyond the type check.
        /// </summary>
        private static void Write(Belsavel.Core.Initialization.AppConfigFieldsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.AppConfigFieldsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.AppConfigFieldsMessage), obj.GetType());
        }
        /// <summary>
        /// Consumes and drops every field of the input, then returns an AppConfigFieldsMessage that
        /// is never null.
        /// </summary>
        private static Belsavel.Core.Initialization.AppConfigFieldsMessage Read(Belsavel.Core.Initialization.AppConfigFieldsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Initialization.AppConfigFieldsMessage created = new Belsavel.Core.Initialization.AppConfigFieldsMessage();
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
                Belsavel.Core.Initialization.AppConfigFieldsMessage created = new Belsavel.Core.Initialization.AppConfigFieldsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// PrefabPreloadInfoMessage has no fields mapped, so its encoding is empty.
        /// </summary>
        private static void Write(Belsavel.Core.Initialization.PrefabPreloadInfoMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage), obj.GetType());
        }
        /// <summary>
        /// Any field numbers found are skipped. The returned instance carries no values taken from
        /// the input.
        /// </summary>
        private static Belsavel.Core.Initialization.PrefabPreloadInfoMessage Read(Belsavel.Core.Initialization.PrefabPreloadInfoMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Initialization.PrefabPreloadInfoMessage created = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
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
                Belsavel.Core.Initialization.PrefabPreloadInfoMessage created = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// PreloadedPrefabEntryMessage: type check only, with zero bytes written.
        /// </summary>
        private static void Write(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage), obj.GetType());
        }
        /// <summary>
        /// Skip-only reader. Its loop still has to run so a nested read ends at the right place.
        /// </summary>
        private static Belsavel.Core.Initialization.PreloadedPrefabEntryMessage Read(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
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
                Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes all forty-three SharedConstantsMessage fields in ascending number order.
        /// Value-type members are always written, even when zero or false. Null strings, lists and
        /// dictionaries are left out entirely. Each number must match its case in Read, with the
        /// same wire type.
        /// </summary>
        private static void Write(Belsavel.Core.AppConstants.SharedConstantsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AppConstants.SharedConstantsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppConstants.SharedConstantsMessage), obj.GetType());
            // Fields 1 to 15 fit in a one-byte tag. From field 16 on, the tag needs two varint
            // bytes: field 16 as Fixed32 is (16 << 3) | 5 = 133, written as 85 01.
            int val_favorCurrencyId = obj.favorCurrencyId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_favorCurrencyId, writer);
            int val_cashCurrencyId = obj.cashCurrencyId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cashCurrencyId, writer);
            int val_targetFrameRate = obj.targetFrameRate;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_targetFrameRate, writer);
            Belsavel.Core.AssetQuality val_deviceTier = obj.deviceTier;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // The enum is written as its int value, so renumbering AssetQuality members changes
            // what stored data means. Read casts the number straight back.
            ProtoWriter.WriteInt32((int)val_deviceTier, writer);
            int val_antiAliasing = obj.antiAliasing;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_antiAliasing, writer);
            float val_drawCallTrackingInterval = obj.drawCallTrackingInterval;
            // Floats use Fixed32: four little-endian IEEE 754 bytes after the tag. For example,
            // 0.5f writes tag 53, then 00 00 00 3F.
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_drawCallTrackingInterval, writer);
            long val_loadAssetTrackingTimeout = obj.loadAssetTrackingTimeout;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_loadAssetTrackingTimeout, writer);
            bool val_useAsyncLoading = obj.useAsyncLoading;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            // Booleans are written as a one-byte varint, 0 or 1, after tag (8 << 3) | 0 = 64.
            ProtoWriter.WriteBoolean(val_useAsyncLoading, writer);
            // Each dictionary entry becomes its own field-9 length-delimited sub-message, with the
            // key as field 1 and the value as field 2, the usual protobuf map layout. The order in
            // which the Dictionary enumerates decides the entry order on the wire.
            Dictionary<string, string> val_qualityTieredAssets = obj.qualityTieredAssets;
            if(val_qualityTieredAssets != null) {
                foreach(KeyValuePair<string, string> entry in val_qualityTieredAssets) {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    // Null is passed because the entry is not an object of its own. The returned
                    // token must reach EndSubItem, which completes the entry's length prefix.
                    SubItemToken token9 = ProtoWriter.StartSubItem(null, writer);
                    // A null key writes no field 1. Read then sees a null key and drops the entry,
                    // so such an entry does not survive a round trip.
                    if(entry.Key != null) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        ProtoWriter.WriteString(entry.Key, writer);
                    }
                    // A null value is also omitted. Unlike a null key, Read keeps the entry and
                    // stores null for it.
                    if(entry.Value != null) {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        ProtoWriter.WriteString(entry.Value, writer);
                    }
                    ProtoWriter.EndSubItem(token9, writer);
                }
            }
            // Strings are written with one field-10 header each. Protobuf has no packed form for
            // strings, so Read handles only the unpacked form for this field.
            List<string> val_assetBundlesToUnload = obj.assetBundlesToUnload;
            if(val_assetBundlesToUnload != null) {
                foreach(string item in val_assetBundlesToUnload) {
                    // Null elements are skipped, so a list such as ["a", null, "b"] comes back as
                    // ["a", "b"], with the indexes after the gap shifted down.
                    if(item == null)
                        continue;
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            // Written unconditionally, like every long in this method, so a zero still takes a tag
            // byte and a value byte.
            long val_scheduledClientCacheResetTimestamp = obj.scheduledClientCacheResetTimestamp;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_scheduledClientCacheResetTimestamp, writer);
            long val_cacheMaximumAvailableDiskSpace = obj.cacheMaximumAvailableDiskSpace;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_cacheMaximumAvailableDiskSpace, writer);
            int val_cacheExpirationDelay = obj.cacheExpirationDelay;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_cacheExpirationDelay, writer);
            bool val_matchReferenceResolution = obj.matchReferenceResolution;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_matchReferenceResolution, writer);
            bool val_matchToReferenceResolutionHeight = obj.matchToReferenceResolutionHeight;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_matchToReferenceResolutionHeight, writer);
            float val_minDownsizePercentage = obj.minDownsizePercentage;
            // The first field here whose tag needs two bytes.
            ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_minDownsizePercentage, writer);
            int val_referenceResolutionWidth = obj.referenceResolutionWidth;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_referenceResolutionWidth, writer);
            int val_referenceResolutionHeight = obj.referenceResolutionHeight;
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_referenceResolutionHeight, writer);
            bool val_shouldTrackFailures = obj.shouldTrackFailures;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_shouldTrackFailures, writer);
            bool val_shouldAlwaysTrackPrefabLoaderFailure = obj.shouldAlwaysTrackPrefabLoaderFailure;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_shouldAlwaysTrackPrefabLoaderFailure, writer);
            // For these int thresholds, a negative value written through WriteInt32 is
            // sign-extended to 64 bits, so it takes ten varint bytes.
            int val_distinctPrefabLoadFailureTrackingThreshold = obj.distinctPrefabLoadFailureTrackingThreshold;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_distinctPrefabLoadFailureTrackingThreshold, writer);
            int val_totalPrefabLoadFailureTrackingThreshold = obj.totalPrefabLoadFailureTrackingThreshold;
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_totalPrefabLoadFailureTrackingThreshold, writer);
            bool val_shouldLNConvertUnicodePointToUTF8 = obj.shouldLNConvertUnicodePointToUTF8;
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_shouldLNConvertUnicodePointToUTF8, writer);
            // A null string is left out. On read the member then keeps whatever the instance
            // already held, so null and absent are the same thing on the wire.
            string val_helpUrl = obj.helpUrl;
            if(val_helpUrl != null) {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                ProtoWriter.WriteString(val_helpUrl, writer);
            }
            // Same null rule under field 25, and field 26 follows the same pattern.
            string val_fbAppInviteAppLinkUrl = obj.fbAppInviteAppLinkUrl;
            if(val_fbAppInviteAppLinkUrl != null) {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                ProtoWriter.WriteString(val_fbAppInviteAppLinkUrl, writer);
            }
            string val_fbAppInvitePreviewImageUrl = obj.fbAppInvitePreviewImageUrl;
            if(val_fbAppInvitePreviewImageUrl != null) {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                ProtoWriter.WriteString(val_fbAppInvitePreviewImageUrl, writer);
            }
            bool val_automaticLoginToSocialPlatform = obj.automaticLoginToSocialPlatform;
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_automaticLoginToSocialPlatform, writer);
            // Same null-omission rule. An empty string is still written, as a header followed by a
            // zero length byte.
            string val_socialSignOnApiVersion = obj.socialSignOnApiVersion;
            if(val_socialSignOnApiVersion != null) {
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                ProtoWriter.WriteString(val_socialSignOnApiVersion, writer);
            }
            // Field 29 sits between the string at 28 and the map at 30, and is always written.
            long val_socialPlatformAuthenticateTimeOut = obj.socialPlatformAuthenticateTimeOut;
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_socialPlatformAuthenticateTimeOut, writer);
            // Int-keyed map. The key is written for every entry, including a key of 0, so the
            // reader never falls back on its default key for entries made here.
            Dictionary<int, string> val_boardPositionFinderMap = obj.boardPositionFinderMap;
            if(val_boardPositionFinderMap != null) {
                foreach(KeyValuePair<int, string> entry in val_boardPositionFinderMap) {
                    ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                    SubItemToken token30 = ProtoWriter.StartSubItem(null, writer);
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(entry.Key, writer);
                    // The value may be null. Field 2 is then absent, and Read stores null under
                    // that key.
                    if(entry.Value != null) {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        ProtoWriter.WriteString(entry.Value, writer);
                    }
                    ProtoWriter.EndSubItem(token30, writer);
                }
            }
            // The promotion and demotion maps share one layout: one sub-message per entry, with
            // both the int key and the int value always present. Key 3 with value 5 under field 31
            // encodes as FA 01 04 08 03 10 05.
            Dictionary<int, int> val_replayEventPromotions = obj.replayEventPromotions;
            if(val_replayEventPromotions != null) {
                foreach(KeyValuePair<int, int> entry in val_replayEventPromotions) {
                    ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                    SubItemToken token31 = ProtoWriter.StartSubItem(null, writer);
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(entry.Key, writer);
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(entry.Value, writer);
                    ProtoWriter.EndSubItem(token31, writer);
                }
            }
            // Field 32 has the same layout as field 31, with a different number and target
            // dictionary.
            Dictionary<int, int> val_replayEventDemotions = obj.replayEventDemotions;
            if(val_replayEventDemotions != null) {
                foreach(KeyValuePair<int, int> entry in val_replayEventDemotions) {
                    ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                    SubItemToken token32 = ProtoWriter.StartSubItem(null, writer);
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(entry.Key, writer);
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(entry.Value, writer);
                    ProtoWriter.EndSubItem(token32, writer);
                }
            }
            // Timeouts and intervals are stored as raw numbers. No unit conversion happens during
            // serialization.
            long val_kingOfTheHillMatchmakerPollingTimeout = obj.kingOfTheHillMatchmakerPollingTimeout;
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_kingOfTheHillMatchmakerPollingTimeout, writer);
            long val_kingOfTheHillLeaderboardMinRefreshInterval = obj.kingOfTheHillLeaderboardMinRefreshInterval;
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_kingOfTheHillLeaderboardMinRefreshInterval, writer);
            // Another Fixed32 float, field 35. Its tag is (35 << 3) | 5 = 285, written as the two
            // bytes 9D 02.
            float val_kingOfTheHillDethronementPollInterval = obj.kingOfTheHillDethronementPollInterval;
            ProtoWriter.WriteFieldHeader(35, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(val_kingOfTheHillDethronementPollInterval, writer);
            bool val_shouldSkipRanksForTiesInKingOfTheHillLeaderboard = obj.shouldSkipRanksForTiesInKingOfTheHillLeaderboard;
            ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_shouldSkipRanksForTiesInKingOfTheHillLeaderboard, writer);
            // Repeated ints are written unpacked, one field-37 header per element. Read also
            // accepts packed input.
            List<int> val_kingOfTheHillLeaderboardPointDelimiters = obj.kingOfTheHillLeaderboardPointDelimiters;
            if(val_kingOfTheHillLeaderboardPointDelimiters != null) {
                foreach(int item in val_kingOfTheHillLeaderboardPointDelimiters) {
                    ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            long val_globalEventMatchmakerPollingTimeout = obj.globalEventMatchmakerPollingTimeout;
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_globalEventMatchmakerPollingTimeout, writer);
            long val_globalEventLeaderboardMinRefreshInterval = obj.globalEventLeaderboardMinRefreshInterval;
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_globalEventLeaderboardMinRefreshInterval, writer);
            bool val_shouldSkipRanksForTiesInGlobalEventLeaderboard = obj.shouldSkipRanksForTiesInGlobalEventLeaderboard;
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_shouldSkipRanksForTiesInGlobalEventLeaderboard, writer);
            // Same unpacked layout as field 37, under number 41.
            List<int> val_globalEventLeaderboardUserPointDelimiters = obj.globalEventLeaderboardUserPointDelimiters;
            if(val_globalEventLeaderboardUserPointDelimiters != null) {
                foreach(int item in val_globalEventLeaderboardUserPointDelimiters) {
                    ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            // The last two fields close the message. Nothing on the wire marks the end; the length
            // comes from the enclosing stream or sub-item.
            bool val_isPerformanceTrackingEnabled = obj.isPerformanceTrackingEnabled;
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val_isPerformanceTrackingEnabled, writer);
            int val_diskSpaceTrackingInterval = obj.diskSpaceTrackingInterval;
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val_diskSpaceTrackingInterval, writer);
        }
        /// <summary>
        /// Reads SharedConstantsMessage with merge behaviour. Scalars overwrite, strings overwrite
        /// only when the read value is non-null, lists append, and dictionaries add or overwrite
        /// per key. Fields may arrive in any order and any number of times.
        /// </summary>
        private static Belsavel.Core.AppConstants.SharedConstantsMessage Read(Belsavel.Core.AppConstants.SharedConstantsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AppConstants.SharedConstantsMessage created = new Belsavel.Core.AppConstants.SharedConstantsMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.favorCurrencyId = source.ReadInt32();
                        break;
                    case 2:
                        obj.cashCurrencyId = source.ReadInt32();
                        break;
                    case 3:
                        obj.targetFrameRate = source.ReadInt32();
                        break;
                    case 4:
                        // The number is cast straight to AssetQuality, so a value outside the
                        // enum's members is kept as an unnamed enum value.
                        obj.deviceTier = (Belsavel.Core.AssetQuality)source.ReadInt32();
                        break;
                    case 5:
                        obj.antiAliasing = source.ReadInt32();
                        break;
                    case 6:
                        obj.drawCallTrackingInterval = source.ReadSingle();
                        break;
                    case 7:
                        obj.loadAssetTrackingTimeout = source.ReadInt64();
                        break;
                    case 8:
                        obj.useAsyncLoading = source.ReadBoolean();
                        break;
                    // Each field-9 occurrence is one map entry. Key and value start as null and
                    // are filled from fields 1 and 2 of the entry, in whatever order those appear.
                    case 9: {
                        string key = null;
                        string value = null;
                        // Limits reading to this entry's bytes, so the inner ReadFieldHeader
                        // returns zero at the end of the entry instead of running into the next
                        // outer field.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        int entryField;
                        // Extra fields inside an entry are skipped. If field 1 appears twice, the
                        // later key wins.
                        while((entryField = source.ReadFieldHeader()) > 0) {
                            if(entryField == 1)
                                key = source.ReadString();
                            else if(entryField == 2)
                                value = source.ReadString();
                            else
                                source.SkipField();
                        }
                        // Must follow the inner loop, so the reader is back in the outer message
                        // before the next header is read.
                        ProtoReader.EndSubItem(token, source);
                        // The dictionary is created on demand, so a message without field 9 leaves
                        // the member as it was.
                        if(obj.qualityTieredAssets == null)
                            obj.qualityTieredAssets = new Dictionary<string, string>();
                        // Entries without a key are dropped. Duplicate keys overwrite: the entries
                        // ("a", "x") and then ("a", "y") leave "a" mapped to "y".
                        if(key != null)
                            obj.qualityTieredAssets[key] = value;
                        break;
                    }
                    // Appends to any list already present. Because strings have no packed form, no
                    // WireType check is needed.
                    case 10: {
                        if(obj.assetBundlesToUnload == null)
                            obj.assetBundlesToUnload = new List<string>();
                        obj.assetBundlesToUnload.Add(source.ReadString());
                        break;
                    }
                    case 11:
                        obj.scheduledClientCacheResetTimestamp = source.ReadInt64();
                        break;
                    case 12:
                        obj.cacheMaximumAvailableDiskSpace = source.ReadInt64();
                        break;
                    case 13:
                        obj.cacheExpirationDelay = source.ReadInt32();
                        break;
                    case 14:
                        obj.matchReferenceResolution = source.ReadBoolean();
                        break;
                    case 15:
                        obj.matchToReferenceResolutionHeight = source.ReadBoolean();
                        break;
                    case 16:
                        obj.minDownsizePercentage = source.ReadSingle();
                        break;
                    case 17:
                        obj.referenceResolutionWidth = source.ReadInt32();
                        break;
                    case 18:
                        obj.referenceResolutionHeight = source.ReadInt32();
                        break;
                    case 19:
                        obj.shouldTrackFailures = source.ReadBoolean();
                        break;
                    case 20:
                        obj.shouldAlwaysTrackPrefabLoaderFailure = source.ReadBoolean();
                        break;
                    case 21:
                        obj.distinctPrefabLoadFailureTrackingThreshold = source.ReadInt32();
                        break;
                    case 22:
                        obj.totalPrefabLoadFailureTrackingThreshold = source.ReadInt32();
                        break;
                    case 23:
                        obj.shouldLNConvertUnicodePointToUTF8 = source.ReadBoolean();
                        break;
                    case 24: {
                        // Only a non-null string replaces helpUrl. Fields 25, 26 and 28 repeat the
                        // same guard.
                        string value = source.ReadString();
                        if(value != null)
                            obj.helpUrl = value;
                        break;
                    }
                    case 25: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.fbAppInviteAppLinkUrl = value;
                        break;
                    }
                    case 26: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.fbAppInvitePreviewImageUrl = value;
                        break;
                    }
                    case 27:
                        obj.automaticLoginToSocialPlatform = source.ReadBoolean();
                        break;
                    case 28: {
                        string value = source.ReadString();
                        if(value != null)
                            obj.socialSignOnApiVersion = value;
                        break;
                    }
                    case 29:
                        obj.socialPlatformAuthenticateTimeOut = source.ReadInt64();
                        break;
                    // Int-keyed map entry. The key starts at 0, so an entry with no field 1 is
                    // stored under key 0, and its value stays null when field 2 is absent.
                    case 30: {
                        int key = default(int);
                        string value = null;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        int entryField;
                        while((entryField = source.ReadFieldHeader()) > 0) {
                            if(entryField == 1)
                                key = source.ReadInt32();
                            else if(entryField == 2)
                                value = source.ReadString();
                            else
                                source.SkipField();
                        }
                        ProtoReader.EndSubItem(token, source);
                        if(obj.boardPositionFinderMap == null)
                            obj.boardPositionFinderMap = new Dictionary<int, string>();
                        // The indexer assignment overwrites duplicates. No key check is needed
                        // here, because an int key is never null.
                        obj.boardPositionFinderMap[key] = value;
                        break;
                    }
                    // Key and value both default to 0, so a missing field reads as 0 rather than
                    // dropping the entry. A completely empty entry adds 0 mapped to 0.
                    case 31: {
                        int key = default(int);
                        int value = default(int);
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        int entryField;
                        while((entryField = source.ReadFieldHeader()) > 0) {
                            if(entryField == 1)
                                key = source.ReadInt32();
                            else if(entryField == 2)
                                value = source.ReadInt32();
                            else
                                source.SkipField();
                        }
                        ProtoReader.EndSubItem(token, source);
                        if(obj.replayEventPromotions == null)
                            obj.replayEventPromotions = new Dictionary<int, int>();
                        // A later entry with the same key replaces an earlier one, whichever order
                        // the writer enumerated them in.
                        obj.replayEventPromotions[key] = value;
                        break;
                    }
                    // Decoded the same way as field 31, but fills replayEventDemotions.
                    case 32: {
                        int key = default(int);
                        int value = default(int);
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        int entryField;
                        while((entryField = source.ReadFieldHeader()) > 0) {
                            if(entryField == 1)
                                key = source.ReadInt32();
                            else if(entryField == 2)
                                value = source.ReadInt32();
                            else
                                source.SkipField();
                        }
                        ProtoReader.EndSubItem(token, source);
                        if(obj.replayEventDemotions == null)
                            obj.replayEventDemotions = new Dictionary<int, int>();
                        obj.replayEventDemotions[key] = value;
                        break;
                    }
                    case 33:
                        obj.kingOfTheHillMatchmakerPollingTimeout = source.ReadInt64();
                        break;
                    case 34:
                        obj.kingOfTheHillLeaderboardMinRefreshInterval = source.ReadInt64();
                        break;
                    case 35:
                        obj.kingOfTheHillDethronementPollInterval = source.ReadSingle();
                        break;
                    case 36:
                        obj.shouldSkipRanksForTiesInKingOfTheHillLeaderboard = source.ReadBoolean();
                        break;
                    // Creates the list only if it is null, then appends to it.
                    case 37: {
                        if(obj.kingOfTheHillLeaderboardPointDelimiters == null)
                            obj.kingOfTheHillLeaderboardPointDelimiters = new List<int>();
                        // Accepts both encodings: a packed block when the wire type is String, and
                        // otherwise a single varint per header, which is what Write produces.
                        if(source.WireType == WireType.String) {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
                                obj.kingOfTheHillLeaderboardPointDelimiters.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(token, source);
                        } else
                            obj.kingOfTheHillLeaderboardPointDelimiters.Add(source.ReadInt32());
                        break;
                    }
                    case 38:
                        obj.globalEventMatchmakerPollingTimeout = source.ReadInt64();
                        break;
                    case 39:
                        obj.globalEventLeaderboardMinRefreshInterval = source.ReadInt64();
                        break;
                    case 40:
                        obj.shouldSkipRanksForTiesInGlobalEventLeaderboard = source.ReadBoolean();
                        break;
                    // Same two-way decoding as field 37, for the global event delimiters.
                    case 41: {
                        if(obj.globalEventLeaderboardUserPointDelimiters == null)
                            obj.globalEventLeaderboardUserPointDelimiters = new List<int>();
                        if(source.WireType == WireType.String) {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
                                obj.globalEventLeaderboardUserPointDelimiters.Add(source.ReadInt32());
                            ProtoReader.EndSubItem(token, source);
                        } else
                            obj.globalEventLeaderboardUserPointDelimiters.Add(source.ReadInt32());
                        break;
                    }
                    case 42:
                        obj.isPerformanceTrackingEnabled = source.ReadBoolean();
                        break;
                    case 43:
                        obj.diskSpaceTrackingInterval = source.ReadInt32();
                        break;
                    // Any number not listed above is skipped, including numbers above 43.
                    default:
                        source.SkipField();
                        break;
                }
            }
            // A message with no fields still produces an instance, so the caller never receives
            // null.
            if(obj == null) {
                Belsavel.Core.AppConstants.SharedConstantsMessage created = new Belsavel.Core.AppConstants.SharedConstantsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// TrackingPreferenceDetailsMessage has no fields mapped, so it writes zero bytes.
        /// </summary>
        private static void Write(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage), obj.GetType());
        }
        /// <summary>
        /// Stores nothing into the result. It only consumes the input and guarantees a non-null
        /// return.
        /// </summary>
        private static Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage Read(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage created = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage();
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
                Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage created = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Only the exact-type check runs; FacebookSignInParametersMessage has no fields in this
        /// model.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage), obj.GetType());
        }
        /// <summary>
        /// Skips every input field and returns the given or a newly created instance.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage Read(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage created = new Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage();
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
                Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage created = new Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialLoginMessage writes no fields here.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialLoginMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialLoginMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialLoginMessage), obj.GetType());
        }
        /// <summary>
        /// Skip-only reader. Any data for SocialLoginMessage is consumed and discarded.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialLoginMessage Read(Belsavel.Core.SocialSignOn.SocialLoginMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialLoginMessage created = new Belsavel.Core.SocialSignOn.SocialLoginMessage();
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
                Belsavel.Core.SocialSignOn.SocialLoginMessage created = new Belsavel.Core.SocialSignOn.SocialLoginMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialNetworkSignInParametersMessage: type check only, with an empty encoding.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage), obj.GetType());
        }
        /// <summary>
        /// Reads past all fields. The object stays default-constructed when created here.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage Read(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage created = new Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage();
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
                Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage created = new Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes the optional RequestMessage as field 1, a length-delimited sub-message encoded by
        /// the RequestMessage overload of Write. When it is null, nothing at all is written.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignInMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignInMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignInMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // Here the object itself is passed to StartSubItem, unlike the map entries, which
                // pass null. The token ties this call to the EndSubItem call below.
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                // Overload resolution picks the RequestMessage Write from the argument's static
                // type, so the nested object goes through that overload's own type handling.
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads the single nested RequestMessage field, merging into obj.RequestMessage when one
        /// already exists.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignInMessage Read(Belsavel.Core.SocialSignOn.SocialSignInMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignInMessage created = new Belsavel.Core.SocialSignOn.SocialSignInMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // Restricts the reader to the nested message's length, so the inner Read
                        // loop ends at that boundary.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // The current value, which may be null, is passed in. A second field-1
                        // occurrence is therefore read into the same object rather than a new one,
                        // matching protobuf's merge rule for embedded messages.
                        Belsavel.Core.API.RequestMessage value = Read(obj.RequestMessage, source);
                        ProtoReader.EndSubItem(token, source);
                        // Only a non-null result replaces the member, so a RequestMessage already
                        // set on obj is never cleared by this field.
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
                Belsavel.Core.SocialSignOn.SocialSignInMessage created = new Belsavel.Core.SocialSignOn.SocialSignInMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialSignInResponseMessage writes nothing beyond the type check.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage), obj.GetType());
        }
        /// <summary>
        /// Discards every field of the response and returns an instance that is never null.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignInResponseMessage Read(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignInResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignInResponseMessage();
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
                Belsavel.Core.SocialSignOn.SocialSignInResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignInResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Same layout as the sign-in request: an optional nested RequestMessage under field 1,
        /// omitted when null.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage), obj.GetType());
            // Read into a local once, so the null check and the nested write both use the same
            // reference.
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Decodes field 1 into RequestMessage with the same sub-item and merge steps as the
        /// sign-in reader, and skips everything else.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage Read(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing the existing RequestMessage makes repeated field-1 occurrences
                        // merge into one object.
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
                Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialSignOutAttemptResponseMessage has no mapped fields.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage), obj.GetType());
        }
        /// <summary>
        /// Skips all fields of the attempt response.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage Read(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage();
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
                Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Third request type with the nested RequestMessage pattern. Field 1 is written only when
        /// the member is set.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                // The nested write must happen between StartSubItem and EndSubItem, so its bytes
                // land inside the length-delimited field.
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        /// <summary>
        /// Reads field 1 as a nested RequestMessage and ignores any other number.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignOutMessage Read(Belsavel.Core.SocialSignOn.SocialSignOutMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignOutMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1: {
                        // Without this limit, the inner Read would run on into
                        // SocialSignOutMessage's later fields.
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
                Belsavel.Core.SocialSignOn.SocialSignOutMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialSignOutResponseMessage: type check only.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage), obj.GetType());
        }
        /// <summary>
        /// Any fields present are skipped, and a non-null instance is returned.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage Read(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage();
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
                Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage created = new Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// SocialUserProfileRequestMessage carries no fields on the wire here.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), obj.GetType());
        }
        /// <summary>
        /// Skip-only reader for the profile request.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage Read(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage created = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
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
                Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage created = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// No fields are written for SocialUserProfileResponseMessage.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage), obj.GetType());
        }
        /// <summary>
        /// Consumes the profile response without storing anything from it.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage Read(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage created = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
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
                Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage created = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// UpdateSocialProfileMessage writes nothing but may still throw for a derived runtime
        /// type.
        /// </summary>
        private static void Write(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage), obj.GetType());
        }
        /// <summary>
        /// Skips every field. The instance is created lazily, or after the loop when the input was
        /// empty.
        /// </summary>
        private static Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage Read(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage created = new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage();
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
                Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage created = new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
    }
}
