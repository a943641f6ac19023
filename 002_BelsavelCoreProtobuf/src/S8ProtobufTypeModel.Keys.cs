namespace Belsavel.Core.Protobuf {
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;
	using global::Belsavel.CellBoard;
	using global::Belsavel.Core.API;
	using global::Belsavel.Core.Initialization;
	using global::Belsavel.Items;

	public sealed partial class S8ProtobufTypeModel : TypeModel {

		/// <summary>
		/// Type to key, filled once by the static constructor.
		/// </summary>
		private static readonly Dictionary<Type, int> knownTypes;

		/// <summary>
		/// The key of exactly this type, or -1 when the model does not know it (a subclass of a
		/// known type included).
		/// </summary>
		protected override int GetKeyImpl(Type key) {
			int value;
			if (knownTypes.TryGetValue(key, out value)) {
				return value;
			}
			return -1;
		}

		// Keys 570 to 576 are the enums. Each helper casts the untyped value to its enum (a value of
		// another type throws InvalidCastException, null reads as the enum default) and reads it
		// through the enum's Read.

		private static object _570(object value, ProtoReader source) {
			return Read(value == null ? default(WallOrientation) : (WallOrientation)value, source);
		}

		private static object _571(object value, ProtoReader source) {
			return Read(value == null ? default(BuildEnvironment) : (BuildEnvironment)value, source);
		}

		private static object _572(object value, ProtoReader source) {
			return Read(value == null ? default(ErrorMessage.ErrorType) : (ErrorMessage.ErrorType)value, source);
		}

		private static object _573(object value, ProtoReader source) {
			return Read(value == null ? default(RewardItemMessage.ItemRewardType) : (RewardItemMessage.ItemRewardType)value, source);
		}

		private static object _574(object value, ProtoReader source) {
			return Read(value == null ? default(AssetQuality) : (AssetQuality)value, source);
		}

		private static object _575(object value, ProtoReader source) {
			return Read(value == null ? default(Direction) : (Direction)value, source);
		}

		private static object _576(object value, ProtoReader source) {
			return Read(value == null ? default(Anchor) : (Anchor)value, source);
		}

		private static void Write(Direction expectedValue, ProtoWriter writer) {
			// The mapping is UP 0, DOWN 1, LEFT 2, RIGHT 3 (Down is DOWN), mirrored in Read.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			if (expectedValue != Direction.UP) {
				if (expectedValue != Direction.DOWN) {
					if (expectedValue != Direction.LEFT) {
						if (expectedValue != Direction.RIGHT) {
							ProtoWriter.ThrowEnumException(writer, expectedValue);
						}
						else {
							ProtoWriter.WriteInt32(3, writer);
						}
					}
					else {
						ProtoWriter.WriteInt32(2, writer);
					}
				}
				else {
					ProtoWriter.WriteInt32(1, writer);
				}
			}
			else {
				ProtoWriter.WriteInt32(0, writer);
			}
		}

		private static Direction Read(Direction expectedValue, ProtoReader reader) {
			int num = reader.ReadInt32();
			switch (num) {
			case 0:
				return Direction.UP;
			case 1:
				return Direction.DOWN;
			case 2:
				return Direction.LEFT;
			case 3:
				return Direction.RIGHT;
			default:
				reader.ThrowEnumException(typeof(Direction), num);
				break;
			}
			return Direction.UP;
		}

		private static void Write(Anchor expectedValue, ProtoWriter writer) {
			// Anchor has no member, so there is no wire number to write.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.ThrowEnumException(writer, expectedValue);
		}

		private static Anchor Read(Anchor expectedValue, ProtoReader reader) {
			int num = reader.ReadInt32();
			reader.ThrowEnumException(typeof(Anchor), num);
			return default(Anchor);
		}
	}
}
