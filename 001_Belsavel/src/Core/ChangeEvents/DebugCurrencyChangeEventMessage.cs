using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Core.ChangeEvents
{
	public class DebugCurrencyChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyAmount;
		public bool isCost;

		public DebugCurrencyChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
