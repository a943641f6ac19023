/*
 * Protobuf message listing power-up uses by power-up id and level.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class PowerUpUseListMessage : ProtobufMessage
	{
		public PowerUpUseMessage[] values;
	}
}
