/*
 * Hand-written protobuf-net serializers for three message types, kept as partial members of the
 * type model. Each Write first rejects subclass instances, then emits only the fields its type
 * defines. Each Read loops over field headers until the reader reports none left. It creates the
 * instance only when it needs one and skips field numbers it does not know. A Read merges into the
 * instance passed in, and always returns an instance, even for an empty payload.
 */
namespace Belsavel.Core.Protobuf {
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;

	public sealed partial class S8ProtobufTypeModel : TypeModel {

		/// <summary>
		/// Field 1 is the contained type, written as a type name through the model's
		/// DynamicTypeFormatting; field 2 is the contained message's bytes.
		/// </summary>
		private static void Write(global::SelfDescribingProtobufMessage message, ProtoWriter writer) {
			// The exact-type comparison refuses a subclass instance instead of writing only the
			// base fields. message must be non-null, because GetType is called on it.
			if (message.GetType() != typeof(global::SelfDescribingProtobufMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::SelfDescribingProtobufMessage), message.GetType());
			}
			// Both fields are optional on the wire. A null member writes no header at all, so a
			// reader merging into an existing message keeps that member's old value.
			if (message.messageType != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteType(message.messageType, writer);
			}
			if (message.messageBytes != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteBytes(message.messageBytes, writer);
			}
		}

		private static global::SelfDescribingProtobufMessage Read(global::SelfDescribingProtobufMessage message, ProtoReader reader) {
			int num;
			// ReadFieldHeader returns zero at the end of the stream or of the enclosing
			// sub-message, which ends the loop.
			while ((num = reader.ReadFieldHeader()) > 0) {
				// The instance is created on the first field and registered with the reader
				// through NoteObject before any field is assigned.
				if (message == null) {
					message = new global::SelfDescribingProtobufMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num) {
				case 1:
					message.messageType = reader.ReadType();
					break;
				case 2:
					// AppendBytes adds the new payload to the bytes already held. A merge target,
					// or a field 2 that appears twice, therefore ends up with the joined bytes
					// rather than only the last block.
					message.messageBytes = ProtoReader.AppendBytes(message.messageBytes, reader);
					break;
				default:
					reader.SkipField();
					break;
				}
			}
			// An empty payload still yields a registered new instance, so callers never get null
			// back.
			if (message == null) {
				message = new global::SelfDescribingProtobufMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 message, 2 code, 3 errorType (as its int value).
		/// </summary>
		private static void Write(global::Belsavel.Core.API.ErrorMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(global::Belsavel.Core.API.ErrorMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.ErrorMessage), message.GetType());
			}
			if (message.message != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(message.message, writer);
			}
			// code and errorType are written even when zero. A code of 0 costs the two bytes 0x10
			// 0x00, since field 2 with the Variant wire type has the header (2 << 3) | 0.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.code, writer);
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)message.errorType, writer);
		}

		private static global::Belsavel.Core.API.ErrorMessage Read(global::Belsavel.Core.API.ErrorMessage message, ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				if (message == null) {
					message = new global::Belsavel.Core.API.ErrorMessage();
					ProtoReader.NoteObject(message, reader);
				}
				switch (num) {
				case 1:
					string text = reader.ReadString();
					// The null test keeps the message text already held rather than overwriting it
					// with null.
					if (text != null) {
						message.message = text;
					}
					break;
				case 2:
					message.code = reader.ReadInt32();
					break;
				case 3:
					// The cast does no range check, so a number the enum does not name is stored
					// as it came.
					message.errorType = (global::Belsavel.Core.API.ErrorMessage.ErrorType)reader.ReadInt32();
					break;
				default:
					reader.SkipField();
					break;
				}
			}
			if (message == null) {
				message = new global::Belsavel.Core.API.ErrorMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// RewardItemMessage has no field; only its nested enum is used.
		/// </summary>
		private static void Write(global::Belsavel.Items.RewardItemMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(global::Belsavel.Items.RewardItemMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.RewardItemMessage), message.GetType());
			}
		}

		private static global::Belsavel.Items.RewardItemMessage Read(global::Belsavel.Items.RewardItemMessage message, ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				if (message == null) {
					message = new global::Belsavel.Items.RewardItemMessage();
					ProtoReader.NoteObject(message, reader);
				}
				// Every field is skipped, so a payload only advances the reader and never changes
				// the instance.
				reader.SkipField();
			}
			if (message == null) {
				message = new global::Belsavel.Items.RewardItemMessage();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}
	}
}
