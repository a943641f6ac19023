/*
 * Declares one method that turns a reward descriptor into a list of rewards.
 */
using System.Collections.Generic;

namespace Belsavel.Rewards
{
	public interface IRewardFactory
	{
		List<IReward> MakeRewardsWithDescriptor(IRewardDescriptor descriptor);
	}
}
