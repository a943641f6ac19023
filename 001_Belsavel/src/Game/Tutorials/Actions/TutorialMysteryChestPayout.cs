/*
 * Single tutorial mystery-chest payout with weight 1 and a collectible reward of quantity 1 for
 * collectible id 8. TutorialActionEnterPostGame passes it as the only payout.
 */
using Belsavel.Core;
using Belsavel.Game.MysteryChest;

namespace Belsavel.Game.Tutorials.Actions
{
	public class TutorialMysteryChestPayout : IMysteryChestPayout, IWeightedObject
	{
		public TutorialMysteryChestPayout()
		{
			MysteryChestPayoutRewardMessage msg = new MysteryChestPayoutRewardMessage();
			msg.rewardedCollectibleQuantity = 1;
			msg.rewardedCollectibleIds = new int[] { 8 };
			Reward = new MysteryChestPayoutRewardCollectible(msg);

			Weight = 1;
		}

		public int Weight { get; private set; }
		public IMysteryChestPayoutReward Reward { get; private set; }
	}
}
