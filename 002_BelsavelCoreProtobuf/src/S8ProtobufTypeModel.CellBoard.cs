namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the CellBoard, Items and Loot messages.</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes BoardMessage (fields 1 boardId). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.BoardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.BoardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.BoardMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.boardId, dest);
        }

        /// <summary>
        /// Reads BoardMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.BoardMessage Read(global::Belsavel.CellBoard.BoardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.BoardMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.boardId = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.BoardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CellMessage (fields 1 cellId, 2 x, 3 z, 4 rotation). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.CellMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.CellMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CellMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt64(obj.cellId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.x, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.z, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.rotation, dest);
        }

        /// <summary>
        /// Reads CellMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.CellMessage Read(global::Belsavel.CellBoard.CellMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.cellId = source.ReadUInt64();
                    break;
                }
                case 2:
                {
                    obj.x = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    obj.z = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    obj.rotation = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CellCraftQueueMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.CellCraftQueueMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.CellCraftQueueMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CellCraftQueueMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads CellCraftQueueMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.CellCraftQueueMessage Read(global::Belsavel.CellBoard.CellCraftQueueMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellCraftQueueMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CellCraftQueueMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CitizenMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.CitizenMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.CitizenMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CitizenMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads CitizenMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.CellBoard.CitizenMessage Read(global::Belsavel.CellBoard.CitizenMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CitizenMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.CitizenMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ExpansionMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.ExpansionMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.ExpansionMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.ExpansionMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ExpansionMessage, which has no fields: everything is skipped and a new empty message
        /// is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.ExpansionMessage Read(global::Belsavel.CellBoard.ExpansionMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ExpansionMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ExpansionMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GroundBlockMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.GroundBlockMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.GroundBlockMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.GroundBlockMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads GroundBlockMessage, which has no fields: everything is skipped and a new empty message
        /// is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.GroundBlockMessage Read(global::Belsavel.CellBoard.GroundBlockMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.GroundBlockMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.GroundBlockMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GroundMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.GroundMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.GroundMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.GroundMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads GroundMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.CellBoard.GroundMessage Read(global::Belsavel.CellBoard.GroundMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.GroundMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.GroundMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserCellCraftQueueMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserCellCraftQueueMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserCellCraftQueueMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserCellCraftQueueMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserCellCraftQueueMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.UserCellCraftQueueMessage Read(global::Belsavel.CellBoard.UserCellCraftQueueMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserCellCraftQueueMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserCellCraftQueueMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserCellCraftQueueStateMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserCellCraftQueueStateMessage, which has no fields: everything is skipped and a new
        /// empty message is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.UserCellCraftQueueStateMessage Read(global::Belsavel.CellBoard.UserCellCraftQueueStateMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserCellCraftQueueStateMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserExpansionMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserExpansionMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserExpansionMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserExpansionMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserExpansionMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.UserExpansionMessage Read(global::Belsavel.CellBoard.UserExpansionMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserExpansionMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserExpansionMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserItemMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UserItemMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UserItemMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserItemMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserItemMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.CellBoard.UserItemMessage Read(global::Belsavel.CellBoard.UserItemMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserItemMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UserItemMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes WallDecorationMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallDecorationMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.WallDecorationMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallDecorationMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads WallDecorationMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.WallDecorationMessage Read(global::Belsavel.CellBoard.WallDecorationMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallDecorationMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallDecorationMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes WallFeatureMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallFeatureMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.WallFeatureMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallFeatureMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads WallFeatureMessage, which has no fields: everything is skipped and a new empty message
        /// is returned.
        /// </summary>
        private static global::Belsavel.CellBoard.WallFeatureMessage Read(global::Belsavel.CellBoard.WallFeatureMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallFeatureMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallFeatureMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes WallMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.WallMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.WallMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.WallMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads WallMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.CellBoard.WallMessage Read(global::Belsavel.CellBoard.WallMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.WallMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes EnqueueCellCraftQueueSlotChangeEventMessage (fields 1 ChangeEventMessage). Scalars
        /// are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads EnqueueCellCraftQueueSlotChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage Read(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes FertilizeCellCraftQueueSlotChangeEventMessage (fields 1 ChangeEventMessage). Scalars
        /// are always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads FertilizeCellCraftQueueSlotChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage Read(global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes StoreCellCraftQueueItemChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads StoreCellCraftQueueItemChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage Read(global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UnlockCellCraftQueueSlotChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads UnlockCellCraftQueueSlotChangeEventMessage, merging into obj when one is passed in.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage Read(global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes AddExpansionChangeEventMessage (fields 1 ChangeEventMessage). Scalars are always
        /// written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads AddExpansionChangeEventMessage, merging into obj when one is passed in. Unknown fields
        /// are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage Read(global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ChangeEvents.AddExpansionChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes FertilizeExpansionChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads FertilizeExpansionChangeEventMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage Read(global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemGrantScheduleMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemGrantScheduleMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemGrantScheduleMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemGrantScheduleMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemGrantScheduleMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.ItemGrantScheduleMessage Read(global::Belsavel.Items.ItemGrantScheduleMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantScheduleMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantScheduleMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemGrantSchedulesMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemGrantSchedulesMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemGrantSchedulesMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemGrantSchedulesMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemGrantSchedulesMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.ItemGrantSchedulesMessage Read(global::Belsavel.Items.ItemGrantSchedulesMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantSchedulesMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantSchedulesMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserScheduledItemGrantsMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserScheduledItemGrantsMessage, which has no fields: everything is skipped and a new
        /// empty message is returned.
        /// </summary>
        private static global::Belsavel.Items.UserScheduledItemGrantsMessage Read(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserScheduledItemGrantsPerScheduleMessage, which has no fields, so nothing reaches
        /// the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserScheduledItemGrantsPerScheduleMessage, which has no fields: everything is skipped
        /// and a new empty message is returned.
        /// </summary>
        private static global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage Read(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes BoardItemSummariesMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.BoardItemSummariesMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.BoardItemSummariesMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.BoardItemSummariesMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads BoardItemSummariesMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.BoardItemSummariesMessage Read(global::Belsavel.Items.BoardItemSummariesMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.BoardItemSummariesMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.BoardItemSummariesMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes BoardItemSummaryMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.BoardItemSummaryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.BoardItemSummaryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.BoardItemSummaryMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads BoardItemSummaryMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.BoardItemSummaryMessage Read(global::Belsavel.Items.BoardItemSummaryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.BoardItemSummaryMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.BoardItemSummaryMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes CellBoardItemMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.CellBoardItemMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.CellBoardItemMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.CellBoardItemMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads CellBoardItemMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.CellBoardItemMessage Read(global::Belsavel.Items.CellBoardItemMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.CellBoardItemMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.CellBoardItemMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes EntityMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.EntityMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.EntityMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.EntityMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads EntityMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.Items.EntityMessage Read(global::Belsavel.Items.EntityMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.EntityMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.EntityMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemGrantsAtThresholdMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemGrantsAtThresholdMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemGrantsAtThresholdMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemGrantsAtThresholdMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemGrantsAtThresholdMessage, which has no fields: everything is skipped and a new
        /// empty message is returned.
        /// </summary>
        private static global::Belsavel.Items.ItemGrantsAtThresholdMessage Read(global::Belsavel.Items.ItemGrantsAtThresholdMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantsAtThresholdMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemGrantsAtThresholdMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemMessage (fields 1 itemId, 2 itemKey, 3 name, 4 quantity, 5 icon, 6 labelReplacement, 7 bonusAmount). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.itemId, dest);
            if (obj.itemKey != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.itemKey, dest);
            }
            if (obj.name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.name, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.quantity, dest);
            if (obj.icon != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.icon, dest);
            }
            if (obj.labelReplacement != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.labelReplacement, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.bonusAmount, dest);
        }

        /// <summary>
        /// Reads ItemMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Belsavel.Items.ItemMessage Read(global::Belsavel.Items.ItemMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.itemId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.itemKey = value; }
                    break;
                }
                case 3:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.name = value; }
                    break;
                }
                case 4:
                {
                    obj.quantity = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.icon = value; }
                    break;
                }
                case 6:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.labelReplacement = value; }
                    break;
                }
                case 7:
                {
                    obj.bonusAmount = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemPartMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemPartMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemPartMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemPartMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemPartMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.Items.ItemPartMessage Read(global::Belsavel.Items.ItemPartMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemPartMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemPartMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemSummariesMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemSummariesMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemSummariesMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemSummariesMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemSummariesMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Items.ItemSummariesMessage Read(global::Belsavel.Items.ItemSummariesMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemSummariesMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemSummariesMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes StorageItemMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.StorageItemMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.StorageItemMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.StorageItemMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads StorageItemMessage, which has no fields: everything is skipped and a new empty message
        /// is returned.
        /// </summary>
        private static global::Belsavel.Items.StorageItemMessage Read(global::Belsavel.Items.StorageItemMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.StorageItemMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.StorageItemMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserScheduledItemGrantPerThresholdMessage, which has no fields, so nothing reaches
        /// the stream.
        /// </summary>
        private static void Write(global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserScheduledItemGrantPerThresholdMessage, which has no fields: everything is skipped
        /// and a new empty message is returned.
        /// </summary>
        private static global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage Read(global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemQuantityMessage (fields 1 itemId, 2 quantity). Scalars are always written, zeros
        /// included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.ItemQuantityMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ItemQuantityMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemQuantityMessage), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.itemId, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.quantity, dest);
        }

        /// <summary>
        /// Reads ItemQuantityMessage, merging into obj when one is passed in. Unknown fields are
        /// skipped.
        /// </summary>
        private static global::Belsavel.Items.ItemQuantityMessage Read(global::Belsavel.Items.ItemQuantityMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemQuantityMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.itemId = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    obj.quantity = source.ReadInt32();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ItemQuantityMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes GrantScheduledItemChangeEventMessage (fields 1 ChangeEventMessage). Scalars are
        /// always written, zeros included; null references are left out.
        /// </summary>
        private static void Write(global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage), obj.GetType()); }
            if (obj.ChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.ChangeEventMessage, dest);
                Write(obj.ChangeEventMessage, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads GrantScheduledItemChangeEventMessage, merging into obj when one is passed in. Unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage Read(global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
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
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Items.ChangeEvents.GrantScheduledItemChangeEventMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes BaseLootDropMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.BaseLootDropMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.BaseLootDropMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.BaseLootDropMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads BaseLootDropMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Loot.BaseLootDropMessage Read(global::Belsavel.Loot.BaseLootDropMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.BaseLootDropMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.BaseLootDropMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ItemLootMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.ItemLootMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.ItemLootMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.ItemLootMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ItemLootMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.Loot.ItemLootMessage Read(global::Belsavel.Loot.ItemLootMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.ItemLootMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.ItemLootMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootDropItemRewardMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootDropItemRewardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootDropItemRewardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootDropItemRewardMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads LootDropItemRewardMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Loot.LootDropItemRewardMessage Read(global::Belsavel.Loot.LootDropItemRewardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropItemRewardMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropItemRewardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootDropKeyRewardMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootDropKeyRewardMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootDropKeyRewardMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootDropKeyRewardMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads LootDropKeyRewardMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Loot.LootDropKeyRewardMessage Read(global::Belsavel.Loot.LootDropKeyRewardMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropKeyRewardMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootDropKeyRewardMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootEntryMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootEntryMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootEntryMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootEntryMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads LootEntryMessage, which has no fields: everything is skipped and a new empty message
        /// is returned.
        /// </summary>
        private static global::Belsavel.Loot.LootEntryMessage Read(global::Belsavel.Loot.LootEntryMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootEntryMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootEntryMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes LootPoolMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.LootPoolMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.LootPoolMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.LootPoolMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads LootPoolMessage, which has no fields: everything is skipped and a new empty message is
        /// returned.
        /// </summary>
        private static global::Belsavel.Loot.LootPoolMessage Read(global::Belsavel.Loot.LootPoolMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootPoolMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.LootPoolMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes UserLootTrackingMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::Belsavel.Loot.UserLootTrackingMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Loot.UserLootTrackingMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.UserLootTrackingMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads UserLootTrackingMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::Belsavel.Loot.UserLootTrackingMessage Read(global::Belsavel.Loot.UserLootTrackingMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.UserLootTrackingMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Loot.UserLootTrackingMessage(), source); }
            return obj;
        }
    }
}
