using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpBehaviourMessage : ProtobufMessage
	{
	}
}
