/*
 * Protobuf cost pairing an int favorCost with a group of currency amounts.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class CostMessage : ProtobufMessage
	{
		public int favorCost;
		public GameCurrencyAmountGroupMessage currencyAmountGroup;
	}
}
