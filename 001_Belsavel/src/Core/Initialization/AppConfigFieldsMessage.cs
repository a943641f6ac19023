/*
 * Protobuf message that declares no members beyond ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Initialization
{
	public class AppConfigFieldsMessage : ProtobufMessage
	{
	}
}
