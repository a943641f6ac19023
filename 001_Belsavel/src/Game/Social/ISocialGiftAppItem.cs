/*
 * Item that can be sent as a gift: the item, a currency reward, a boost quantity, a display order
 * and an image.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Items;
using Belsavel.Social;

namespace Belsavel.Game.Social 
{	
	public interface ISocialGiftAppItem 
	{
		IItem Item { get; }
		ICurrencyReward CurrencyReward { get; }
		int BoostRewardQuantity { get; }
		int GiftDisplayOrder { get; }
		string Image { get; }
	}
}
