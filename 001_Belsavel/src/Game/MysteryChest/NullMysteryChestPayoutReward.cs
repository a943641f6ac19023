/*
 * Payout reward built by the factory when a tuning message names no reward kind it recognises;
 * each member logs its call and grants nothing.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using System.Collections.Generic;

namespace Belsavel.Game.MysteryChest
{
	public class NullMysteryChestPayoutReward : IMysteryChestPayoutReward
	{
		public NullMysteryChestPayoutReward()
		{
		}
		
		public IAppRewardDescriptor AppliedRewardDescriptor
		{
			get {
				S8Debug.LogMethod();
				return new AppRewardDescriptor();
			}
		}

		public bool CanApply (int roomId)
		{
			S8Debug.LogMethod();
			// Returning false makes the payout pool drop this payout and draw again.
			return false;
		}
		
		public List<IReward> Apply( int roomId)
		{
			S8Debug.LogMethod();
			return new List<IReward>();
		}
	}
}
