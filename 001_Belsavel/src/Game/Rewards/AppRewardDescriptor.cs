/*
 * Holds a reward description whose item id and quantity are fixed at construction through an
 * ItemQuantity, while the other properties are freely settable. Both constructors set
 * PowerUpQuantities to an empty array, so consumers such as AppRewardFactory can loop over it
 * without a null check.
 */
using Belsavel.Currency;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.PowerUps;
using Belsavel.Items;
using Belsavel.Rewards;

namespace Belsavel.Game.Rewards
{
	public class AppRewardDescriptor : IAppRewardDescriptor
	{
		private ItemQuantity _itemQuantity;

		/// <summary>
		/// The parameterless form describes item 0 with quantity 0.
		/// </summary>
		public AppRewardDescriptor()
		{
			_itemQuantity = new ItemQuantity(0, 0);
			PowerUpQuantities =  new PowerUpQuantity[0];
		}

		public AppRewardDescriptor(int itemId, int quantity)
		{
			_itemQuantity = new ItemQuantity(itemId, quantity);
			PowerUpQuantities =  new PowerUpQuantity[0];
		}

		[System.Obsolete("Use Flexible Currency")]
		public int Cash { get; set; }
		[System.Obsolete("Use Flexible Currency")]
		public int Cash2 { get; set; }
		[System.Obsolete("Use Flexible Currency")]
		public int FavorPoints { get; set; }
		[System.Obsolete("Use Flexible Currency")]
		public int Food { get; set; }
		[System.Obsolete("Use Flexible Currency")]
		public int Energy { get; set; }
		public int Experience { get; set; }
		public int ItemId
		{
			get { return _itemQuantity.ItemId; }
			// The setter discards its value, so ItemId and ItemQuantity can only be set through
			// the constructor; the same holds for ItemQuantity below.
			set { ; }
		}
		public int ItemQuantity
		{
			get { return _itemQuantity.Quantity; }
			set { ; }
		}
		public bool ApplyItemReward { get; set; }
		public bool CheckStorageCapacity { get; set; }
		public ICurrencyReward CurrencyReward { get; set; }
		public int UnlockItemId { get; set; }
		public int UnlockCraftId { get; set; }
		public int UnlockExpansionId { get; set; }
		public int Stars { get; set; }
		public ICollectible Collectible { get; set; }
		public PowerUpQuantity[] PowerUpQuantities { get; set; }
		public BingoEventPayout BingoEventPayout { get; set; }
	}
}
