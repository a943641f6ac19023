/*
 * Weighted payout entry that exposes a single payout reward.
 */
using Belsavel.Core;

namespace Belsavel.Game.MysteryChest
{
	public interface IMysteryChestPayout : IWeightedObject
	{
		IMysteryChestPayoutReward Reward { get; }
	}
}
