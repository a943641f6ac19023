namespace Belsavel.Core.Protobuf
{
    /// <summary>Read and Write for the global-namespace messages that are neither maps nor lists.</summary>
    public sealed partial class S8ProtobufTypeModel : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes Vector3Message (fields 1 x, 2 y, 3 z). Scalars are always written, zeros included;
        /// null references are left out.
        /// </summary>
        private static void Write(global::Vector3Message obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Vector3Message)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Vector3Message), obj.GetType()); }
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(obj.x, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(obj.y, dest);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(obj.z, dest);
        }

        /// <summary>
        /// Reads Vector3Message, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::Vector3Message Read(global::Vector3Message obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Vector3Message(), source); }
                switch (num)
                {
                case 1:
                {
                    obj.x = source.ReadSingle();
                    break;
                }
                case 2:
                {
                    obj.y = source.ReadSingle();
                    break;
                }
                case 3:
                {
                    obj.z = source.ReadSingle();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Vector3Message(), source); }
            return obj;
        }

        /// <summary>
        /// Writes IntroViewMessage (fields 1 text, 2 mandatory). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::IntroViewMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::IntroViewMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntroViewMessage), obj.GetType()); }
            if (obj.text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.text, dest);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.mandatory, dest);
        }

        /// <summary>
        /// Reads IntroViewMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::IntroViewMessage Read(global::IntroViewMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntroViewMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.text = value; }
                    break;
                }
                case 2:
                {
                    obj.mandatory = source.ReadBoolean();
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IntroViewMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes DetailsViewMessage (fields 1 text). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::DetailsViewMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::DetailsViewMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DetailsViewMessage), obj.GetType()); }
            if (obj.text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.text, dest);
            }
        }

        /// <summary>
        /// Reads DetailsViewMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::DetailsViewMessage Read(global::DetailsViewMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::DetailsViewMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.text = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::DetailsViewMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes ExpirationViewMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::ExpirationViewMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::ExpirationViewMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ExpirationViewMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads ExpirationViewMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::ExpirationViewMessage Read(global::ExpirationViewMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ExpirationViewMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::ExpirationViewMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes IllustrationViewMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::IllustrationViewMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::IllustrationViewMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IllustrationViewMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads IllustrationViewMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::IllustrationViewMessage Read(global::IllustrationViewMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IllustrationViewMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::IllustrationViewMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes RewardViewMessage (fields 1 text). Scalars are always written, zeros included; null
        /// references are left out.
        /// </summary>
        private static void Write(global::RewardViewMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RewardViewMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RewardViewMessage), obj.GetType()); }
            if (obj.text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.text, dest);
            }
        }

        /// <summary>
        /// Reads RewardViewMessage, merging into obj when one is passed in. Unknown fields are skipped.
        /// </summary>
        private static global::RewardViewMessage Read(global::RewardViewMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::RewardViewMessage(), source); }
                switch (num)
                {
                case 1:
                {
                    string value = source.ReadString();
                    if (value != null) { obj.text = value; }
                    break;
                }
                default:
                    source.SkipField();
                    break;
                }
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::RewardViewMessage(), source); }
            return obj;
        }

        /// <summary>
        /// Writes QuestRewardsMessage, which has no fields, so nothing reaches the stream.
        /// </summary>
        private static void Write(global::QuestRewardsMessage obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::QuestRewardsMessage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::QuestRewardsMessage), obj.GetType()); }
        }

        /// <summary>
        /// Reads QuestRewardsMessage, which has no fields: everything is skipped and a new empty
        /// message is returned.
        /// </summary>
        private static global::QuestRewardsMessage Read(global::QuestRewardsMessage obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::QuestRewardsMessage(), source); }
                source.SkipField();
            }
            if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::QuestRewardsMessage(), source); }
            return obj;
        }
    }
}
