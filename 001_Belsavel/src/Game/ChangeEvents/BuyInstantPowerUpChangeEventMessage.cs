/*
 * Change event recording an instant power-up purchase during a game: which power-up, how many
 * uses, the room, the seconds since the game started and the currency cost. Both constructors
 * create the base change-event record that the interface returns.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class BuyInstantPowerUpChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int powerUpId;
		public int instantPowerUpUsedCount;
		public int roomId;
		public long secondsFromStartOfGame;
		public GameCurrencyAmountGroupMessage cost;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyInstantPowerUpChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// The count and time parameters fill instantPowerUpUsedCount and secondsFromStartOfGame;
		/// their names differ from the fields.
		/// </summary>
		public BuyInstantPowerUpChangeEventMessage(int powerUpId, int count, int roomID, long time, GameCurrencyAmountGroupMessage cost) : this()
		{
			this.powerUpId = powerUpId;
			this.instantPowerUpUsedCount = count;
			this.roomId = roomID;
			this.secondsFromStartOfGame = time;
			this.cost = cost;
		}
	}
}
