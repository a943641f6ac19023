/*
 * Protobuf map from int keys to UserDefinedNodeMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.DecorationNodes
{
	public class UserDefinedNodesMessage : ProtobufMapMessage<int, UserDefinedNodeMessage>
	{
	}
}
