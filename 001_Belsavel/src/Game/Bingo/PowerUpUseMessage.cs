/*
 * Protobuf message counting uses of one power-up at one level; the parameterless constructor
 * leaves every field at zero.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class PowerUpUseMessage : ProtobufMessage
	{
		public int powerUpId;
		public int level;
		public int useCount;

		public PowerUpUseMessage()
		{
		}

		public PowerUpUseMessage(int powerUpId, int level, int useCount)
		{
			this.powerUpId = powerUpId;
			this.level = level;
			this.useCount = useCount;
		}
	}
}
