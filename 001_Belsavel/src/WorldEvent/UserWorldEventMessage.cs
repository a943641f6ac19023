/*
 * Declares a member-less protobuf message type deriving from ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.WorldEvent
{
	public class UserWorldEventMessage : ProtobufMessage
	{
	}
}
