/*
 * Wraps an IItem with its currency cost, a discounted cost, a currency reward and an image name.
 */
using Belsavel.Currency;
using Belsavel.Items;
using Belsavel.Rewards;

namespace Belsavel.Game.Items
{
	public interface IAppItem
	{
		IItem Item { get; }
		ICurrencyCost CurrencyCost { get; }
		ICurrencyCost DiscountedCurrencyCost { get; }
		ICurrencyReward CurrencyReward { get; }
		string Image { get; }
	}
}
