/*
 * Carries a currency amount group and an isCost flag. The constructor creates only the
 * ChangeEventMessage, so currencyAmount stays null and isCost stays false until they are set.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Core.ChangeEvents
{
	public class DebugCurrencyChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyAmount;
		public bool isCost;

		public DebugCurrencyChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
