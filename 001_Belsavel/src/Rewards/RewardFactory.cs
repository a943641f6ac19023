using System.Collections.Generic;
using Belsavel.Currency;

namespace Belsavel.Rewards
{
	/// <summary>
	/// The base factory: one CurrencyReward for each currency amount of the descriptor's currency
	/// reward. The app wraps it to add its own kinds (Game.Rewards.AppRewardFactory).
	/// </summary>
	public class RewardFactory : IRewardFactory
	{
		public List<IReward> MakeRewardsWithDescriptor(IRewardDescriptor descriptor)
		{
			List<IReward> rewards = new List<IReward>();
			if (descriptor.CurrencyReward == null || descriptor.CurrencyReward.CurrencyAmounts == null)
				return rewards;
			ICurrencyAmount[] amounts = descriptor.CurrencyReward.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				if (amounts[i].Amount != 0)
					rewards.Add(new CurrencyReward(amounts[i]));
			}
			return rewards;
		}
	}
}
