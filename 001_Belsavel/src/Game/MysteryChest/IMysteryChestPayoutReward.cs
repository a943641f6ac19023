/*
 * Reward with a CanApply check for a room id and an Apply that returns the granted IReward list
 * for that room.
 */
using System.Collections.Generic;

using Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.MysteryChest
{
	public interface IMysteryChestPayoutReward
	{
		IAppRewardDescriptor AppliedRewardDescriptor { get; }
		bool CanApply (int roomId);
		List<IReward> Apply (int roomId);
	}
}
