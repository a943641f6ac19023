using Belsavel.Currency;
using Belsavel.Game.Social;
using Belsavel.Items;

namespace Belsavel.Game.Items
{
	/// <summary>
	/// An item of the game with its price, discounted price, currency reward and image. A missing
	/// cost or reward group gives the null cost or reward.
	/// </summary>
	public class AppItem : IAppItem, ISocialGiftAppItem
	{
		readonly AppItemMessage _message;

		public AppItem(AppItemMessage message)
		{
			_message = message;
			Item = message.baseItem == null ? (IItem)NullItem.Instance : new Item(message.baseItem);
			CurrencyCost = GameCurrencyCost.CreateGameCurrencyCost(message.currencyCostGroup);
			DiscountedCurrencyCost = GameCurrencyCost.CreateGameCurrencyCost(message.discountedCurrencyCostGroup);
			CurrencyReward = GameCurrencyReward.CreateGameCurrencyReward(message.currencyRewardGroup);
		}

		public IItem Item { get; private set; }
		public ICurrencyCost CurrencyCost { get; private set; }
		public ICurrencyCost DiscountedCurrencyCost { get; private set; }
		public ICurrencyReward CurrencyReward { get; private set; }
		public string Image { get { return _message.image; } }
		public int BoostRewardQuantity { get { return _message.boostRewardQuantity; } }
		public int GiftDisplayOrder { get { return _message.giftDisplayOrder; } }
	}
}
