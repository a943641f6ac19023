using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class PowerUpUseMessage : ProtobufMessage
	{
	}
}
