/*
 * Protobuf message type for a decoration node type entry; no fields.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.DecorationNodes
{
	public class DecorationNodeTypeEntryMessage : ProtobufMessage
	{
	}
}
