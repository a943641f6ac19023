using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class S8ProtobufTypeModel : TypeModel {
        private static void Write(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage), obj.GetType());
            long val_scheduledCacheResetTimestamp = obj.scheduledCacheResetTimestamp;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_scheduledCacheResetTimestamp, writer);
            long val_previousCacheResetTimestamp = obj.previousCacheResetTimestamp;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val_previousCacheResetTimestamp, writer);
        }
        private static Belsavel.Core.CleanClientAssetBundleCacheCacheMessage Read(Belsavel.Core.CleanClientAssetBundleCacheCacheMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.CleanClientAssetBundleCacheCacheMessage created = new Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                switch(fieldNumber) {
                    case 1:
                        obj.scheduledCacheResetTimestamp = source.ReadInt64();
                        break;
                    case 2:
                        obj.previousCacheResetTimestamp = source.ReadInt64();
                        break;
                    default:
                        source.SkipField();
                        break;
                }
            }
            if(obj == null) {
                Belsavel.Core.CleanClientAssetBundleCacheCacheMessage created = new Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        private static void Write(Belsavel.Core.ContentPackagesMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ContentPackagesMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ContentPackagesMessage), obj.GetType());
        }
        private static Belsavel.Core.ContentPackagesMessage Read(Belsavel.Core.ContentPackagesMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.ContentPackagesMessage created = new Belsavel.Core.ContentPackagesMessage();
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
                Belsavel.Core.ContentPackagesMessage created = new Belsavel.Core.ContentPackagesMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        private static void Write(Belsavel.Core.EditUsernameMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.EditUsernameMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.EditUsernameMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.ItemRequirementMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.ItemRequirementMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ItemRequirementMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.LevelScheduleMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.LevelScheduleMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.LevelScheduleMessage), obj.GetType());
        }
        private static Belsavel.Core.LevelScheduleMessage Read(Belsavel.Core.LevelScheduleMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.LevelScheduleMessage created = new Belsavel.Core.LevelScheduleMessage();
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
                Belsavel.Core.LevelScheduleMessage created = new Belsavel.Core.LevelScheduleMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        private static void Write(Belsavel.Core.PackageMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.PackageMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.PackageMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.Editor.FBXData obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Editor.FBXData))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Editor.FBXData), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.Initialization.AppConfigFieldsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.AppConfigFieldsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.AppConfigFieldsMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.Initialization.PrefabPreloadInfoMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.AppConstants.SharedConstantsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AppConstants.SharedConstantsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppConstants.SharedConstantsMessage), obj.GetType());
        }
        private static Belsavel.Core.AppConstants.SharedConstantsMessage Read(Belsavel.Core.AppConstants.SharedConstantsMessage obj, ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                if(obj == null) {
                    Belsavel.Core.AppConstants.SharedConstantsMessage created = new Belsavel.Core.AppConstants.SharedConstantsMessage();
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
                Belsavel.Core.AppConstants.SharedConstantsMessage created = new Belsavel.Core.AppConstants.SharedConstantsMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        private static void Write(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialLoginMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialLoginMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialLoginMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignInMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignInMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignInMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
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
                Belsavel.Core.SocialSignOn.SocialSignInMessage created = new Belsavel.Core.SocialSignOn.SocialSignInMessage();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignInResponseMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutMessage), obj.GetType());
            Belsavel.Core.API.RequestMessage val_RequestMessage = obj.RequestMessage;
            if(val_RequestMessage != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val_RequestMessage, writer);
                Write(val_RequestMessage, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage), obj.GetType());
        }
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
        private static void Write(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage obj, ProtoWriter writer) {
            if(obj.GetType() != typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage), obj.GetType());
        }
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
