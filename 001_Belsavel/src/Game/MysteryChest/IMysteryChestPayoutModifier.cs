/*
 * Gets the number of chests opened and a payout list, and returns the list to apply.
 */
using System.Collections.Generic;

namespace Belsavel.Game.MysteryChest
{
	public interface IMysteryChestPayoutModifier
	{
		List<IMysteryChestPayoutReward> ModifyPayoutsBeforeApply (int chestsOpened, List<IMysteryChestPayoutReward> payoutList);
	}
}
