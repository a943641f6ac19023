/*
 * Protobuf message in the global namespace carrying a single text string.
 */
using Belsavel.Core.Protobuf;

public class DetailsViewMessage : ProtobufMessage
{
	public string text;
}
