/*
 * Protobuf app item that wraps a base ItemMessage and adds three currency groups (cost, discounted
 * cost and reward), an image string, a boost reward quantity and a gift display order.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Items;

namespace Belsavel.Game
{
	public class AppItemMessage : ProtobufMessage
	{
		public ItemMessage baseItem;
		public GameCurrencyAmountGroupMessage currencyCostGroup;
		public GameCurrencyAmountGroupMessage discountedCurrencyCostGroup;
		public GameCurrencyAmountGroupMessage currencyRewardGroup;
		public string image;
		public int boostRewardQuantity;
		public int giftDisplayOrder;
	}
}
