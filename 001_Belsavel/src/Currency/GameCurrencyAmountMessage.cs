/*
 * Protobuf pair of an int currency id and a long amount, with an empty constructor and a
 * constructor that sets both.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyAmountMessage : ProtobufMessage
	{
		public int currencyId;
		public long amount;

		public GameCurrencyAmountMessage()
		{
		}

		public GameCurrencyAmountMessage(int currencyId, long amount)
		{
			this.currencyId = currencyId;
			this.amount = amount;
		}
	}
}
