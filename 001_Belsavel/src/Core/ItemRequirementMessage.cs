/*
 * Protobuf message that declares no members beyond ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public class ItemRequirementMessage : ProtobufMessage
	{
	}
}
