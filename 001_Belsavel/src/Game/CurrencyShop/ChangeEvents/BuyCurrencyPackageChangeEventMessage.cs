using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.CurrencyShop.ChangeEvents
{
	public class BuyCurrencyPackageChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int itemId;
		public int consumedCurrencyId;
		public GameCurrencyAmountGroupMessage currencyCostGroupMessage;
		public GameCurrencyAmountGroupMessage currencyRewardGroupMessage;
	}
}
