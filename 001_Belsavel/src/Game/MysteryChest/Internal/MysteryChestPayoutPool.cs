using Belsavel.Core;
using Belsavel.LorreNo;
using System.Collections.Generic;

namespace Belsavel.Game.MysteryChest.Internal
{
	/// <summary>
	/// Mystery chest payout pool: Models a pool of IMysteryChestPayouts where
	/// selection of N items with a possibility of removal from the pool
	/// based on the IMysteryChestPayout's IReward.
	/// </summary>
	public class MysteryChestPayoutPool
	{
		List<IMysteryChestPayout> _payouts;
		int _roomId;
		
		public MysteryChestPayoutPool( IMysteryChestPayout[] payouts )
		{
			//Copy the payout list so we can use LinqExtensions at will
			_payouts = payouts.ToList();
			// Sorted ascending by weight once, so each selection starts from the same order.
			_payouts.Sort( ( x, y ) => x.Weight.CompareTo(y.Weight) );
		}

		/// <summary>
		/// Selects the mystery chest rewards. Will remove rewards if reward can no longer apply.
		/// </summary>
		/// <returns>The mystery chest payout rewards.</returns>
		/// <param name="chestsOpened">Chests opened.</param>
		/// <param name="roomId">Room id.</param>
		public List<IMysteryChestPayoutReward> SelectMysteryChestRewards( int chestsOpened, int roomId )
		{
			List<IMysteryChestPayoutReward> rewards = new List<IMysteryChestPayoutReward>();
			// Draws work on a copy, so payouts removed for one package come back for the next.
			List<IMysteryChestPayout> payoutPool = _payouts.ToList();
			
			for( int i = 0; i < chestsOpened && !payoutPool.IsEmpty(); ++i )
			{				
				IMysteryChestPayout rewardedPayout = WeightedSelection.SelectRandomElement( payoutPool );
				if( null == rewardedPayout )
				{
					//We have finished every possible payout
					break;
				}
				
				// A payout that can't apply is removed and the same chest is drawn again; the loop
				// ends once the pool is empty, so it can't spin forever.
				if( rewardedPayout.Reward == null ||
					!rewardedPayout.Reward.CanApply( roomId ) )
				{
					//This payout cannot be given at the moment
					payoutPool.Remove( rewardedPayout );

					//Try to select another payout
					i--;
				}
				else
				{
					// One payout may be picked for several chests, so the list can hold the same
					// reward object more than once.
					rewards.Add( rewardedPayout.Reward );	
				}
			}
			
			return rewards;
		}
	}
}
