/*
 * Protobuf message pricing a number of cards as a currency amount group.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game
{
	public class CardCostMessage : ProtobufMessage
	{
		public int cardCount;
		public GameCurrencyAmountGroupMessage currencyCostGroup;
	}
}
