using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpQuantityMessage : ProtobufMessage
	{
		public int powerUpId;
		public int quantity;
	}
}
