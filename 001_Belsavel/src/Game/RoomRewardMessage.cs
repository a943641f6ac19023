using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class RoomRewardMessage : ProtobufMessage
	{
	}
}
