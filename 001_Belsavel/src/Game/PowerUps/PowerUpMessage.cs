using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpMessage : ProtobufMessage
	{
	}
}
