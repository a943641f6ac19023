/*
 * Serialized wrapper holding an array of power-ups.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpListMessage : ProtobufMessage
	{
		public PowerUpMessage[] values;
	}
}
