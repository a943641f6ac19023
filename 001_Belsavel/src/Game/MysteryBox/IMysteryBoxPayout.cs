/*
 * Payout entry that also implements IWeightedObject. Apply returns its rewards as a list, and
 * HasReward, the image and the amount describe the payout for display.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.MysteryBox
{
	using System.Collections.Generic;

	public interface IMysteryBoxPayout : IWeightedObject
	{
		int PayoutId { get; }
		IAppRewardDescriptor AppliedRewardDescriptor { get; }
		bool HasReward { get; }
		string RewardDisplayImage { get; }
		int RewardDisplayAmount { get; }

		List<IReward> Apply ();
	}
}
