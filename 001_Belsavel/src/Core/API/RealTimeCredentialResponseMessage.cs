/*
 * Declares a message type with no fields beyond those it gets from ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class RealTimeCredentialResponseMessage : ProtobufMessage
	{
	}
}
