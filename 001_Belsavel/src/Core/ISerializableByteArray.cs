using System;

namespace Belsavel.Core
{
	/// <summary>
	/// Something that goes on the wire as one protobuf message: the type its bytes decode to and the
	/// bytes. A message gives itself (ProtobufMessage implements this); a wrapper gives the message
	/// it wraps.
	/// </summary>
	public interface ISerializableByteArray
	{
		Type SerializedType { get; }

		byte[] ToByteArray();
	}
}
