using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class PowerUpUseMessage : ProtobufMessage
	{
		public int powerUpId;
		public int level;
		public int useCount;
	}
}
