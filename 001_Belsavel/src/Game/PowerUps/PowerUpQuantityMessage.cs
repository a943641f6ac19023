/*
 * A power-up id paired with a quantity.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpQuantityMessage : ProtobufMessage
	{
		public int powerUpId;
		public int quantity;

		/// <summary>
		/// The parameterless constructor leaves both fields at 0.
		/// </summary>
		public PowerUpQuantityMessage()
		{
		}

		public PowerUpQuantityMessage(int powerUpId, int quantity)
		{
			this.powerUpId = powerUpId;
			this.quantity = quantity;
		}
	}
}
