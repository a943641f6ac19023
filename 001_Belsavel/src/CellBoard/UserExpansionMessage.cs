/*
 * Declares a message type that adds no fields to ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard
{
	public class UserExpansionMessage : ProtobufMessage
	{
	}
}
