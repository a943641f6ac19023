/*
 * Declares, in the global namespace, a message that carries one text string.
 */
using Belsavel.Core.Protobuf;

public class RewardViewMessage : ProtobufMessage
{
	public string text;
}
