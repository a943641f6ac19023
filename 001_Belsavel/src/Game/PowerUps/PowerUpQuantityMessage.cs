using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpQuantityMessage : ProtobufMessage
	{
	}
}
