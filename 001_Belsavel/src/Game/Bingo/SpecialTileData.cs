/*
 * Wraps a special tile message, exposing its fields as read-through properties and building its
 * currency reward once, at construction.
 */
using Belsavel.Currency;

namespace Belsavel.Game.Bingo
{
	[System.Serializable]
	public class SpecialTileData : ISpecialTileData
	{
		SpecialTileMessage _message;

		public SpecialTileData(SpecialTileMessage message)
		{
			_message = message;

			// A missing reward group maps to the shared NullCurrencyReward instance, so
			// CurrencyReward is set on both branches and this constructor never leaves it null.
			if( _message.rewardCurrencyAmountGroup == null )
			{
				CurrencyReward = NullCurrencyReward.Instance;
			}
			else
			{
				CurrencyReward = new GameCurrencyReward(_message.rewardCurrencyAmountGroup);
			}
		}
		
		public int SpecialTileId
		{
			get
			{
				return _message.specialTileId;
			}
		}
		
		public string TilePrefabName
		{
			get
			{
				return _message.tilePrefabName;
			}
		}
		
		public string AddPrefabName
		{
			get
			{
				return _message.addPrefabName;
			}
		}
		
		public string ClaimPrefabName
		{
			get
			{
				return _message.claimPrefabName;
			}
		}
		
		public int EffectAmount
		{
			get
			{
				return _message.effectAmount;
			}
		}
		
		public bool HidesNumber
		{
			get
			{
				return _message.hidesNumber;
			}
		}
		
		public ICurrencyReward CurrencyReward
		{
			get;
			private set;
		}
	}
}
