/*
 * Change event recording a currency package purchase: the shop item id, which currency was spent,
 * and the cost and reward amount groups. The value constructor chains to the parameterless one,
 * which creates the base change-event record that the interface returns. It then fills in the
 * purchase fields.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.CurrencyShop.ChangeEvents
{
	public class BuyCurrencyPackageChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int itemId;
		public int consumedCurrencyId;
		public GameCurrencyAmountGroupMessage currencyCostGroupMessage;
		public GameCurrencyAmountGroupMessage currencyRewardGroupMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyCurrencyPackageChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public BuyCurrencyPackageChangeEventMessage(int itemId, int consumedCurrencyId, GameCurrencyAmountGroupMessage currencyCostGroupMessage, GameCurrencyAmountGroupMessage currencyRewardGroupMessage)
			: this()
		{
			this.itemId = itemId;
			this.consumedCurrencyId = consumedCurrencyId;
			this.currencyCostGroupMessage = currencyCostGroupMessage;
			this.currencyRewardGroupMessage = currencyRewardGroupMessage;
		}
	}
}
