using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class RoomMessage : ProtobufMessage
	{
	}
}
