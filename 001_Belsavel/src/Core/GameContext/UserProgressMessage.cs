using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class UserProgressMessage : ProtobufMessage
	{
	}
}
