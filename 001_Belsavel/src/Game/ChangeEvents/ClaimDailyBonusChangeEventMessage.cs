using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class ClaimDailyBonusChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public GameCurrencyAmountGroupMessage reward;
	}
}
