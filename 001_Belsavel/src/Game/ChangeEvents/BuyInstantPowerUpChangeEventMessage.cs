using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class BuyInstantPowerUpChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int powerUpId;
		public int instantPowerUpUsedCount;
		public int roomId;
		public long secondsFromStartOfGame;
		public GameCurrencyAmountGroupMessage cost;
	}
}
