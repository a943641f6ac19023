using System;
using System.IO;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

/// <summary>
/// A message that names its own type: the contained message's type (on the wire as a type name,
/// written and resolved through the model's DynamicTypeFormatting) and the contained message's
/// bytes.
/// </summary>
public class SelfDescribingProtobufMessage : ProtobufMessage
{
	public Type messageType;
	public byte[] messageBytes;

	public SelfDescribingProtobufMessage()
	{
	}

	public SelfDescribingProtobufMessage(ISerializableByteArray message)
	{
		messageType = message.SerializedType;
		messageBytes = message.ToByteArray();
	}

	/// <summary>
	/// Null when the type name did not resolve to a type.
	/// </summary>
	public object GetContainedMessage()
	{
		if (messageType == null)
			return null;

		using (var stream = new MemoryStream(messageBytes ?? new byte[0]))
		{
			return Model.Deserialize(stream, null, messageType);
		}
	}
}
