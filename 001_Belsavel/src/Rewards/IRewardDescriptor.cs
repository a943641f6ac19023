using Belsavel.Currency;

namespace Belsavel.Rewards
{
	/// <summary>
	/// What a reward factory makes rewards from: a currency reward, experience, an item and unlocks.
	/// </summary>
	public interface IRewardDescriptor
	{
		int Cash { get; set; }
		int Cash2 { get; set; }
		int FavorPoints { get; set; }
		int Food { get; set; }
		int Energy { get; set; }
		int Experience { get; set; }
		int ItemId { get; set; }
		int ItemQuantity { get; set; }
		bool ApplyItemReward { get; set; }
		bool CheckStorageCapacity { get; set; }
		ICurrencyReward CurrencyReward { get; set; }
		int UnlockItemId { get; set; }
		int UnlockCraftId { get; set; }
		int UnlockExpansionId { get; set; }
		int Stars { get; set; }
	}
}
