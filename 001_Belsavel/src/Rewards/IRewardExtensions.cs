using System.Collections.Generic;

namespace Belsavel.Rewards
{
	public static class IRewardExtensions
	{
		/// <summary>
		/// One reward for each group of rewards that merge (through Add), in the order of their
		/// first appearance: 2 coins, 1 power-up, 3 coins give 5 coins, 1 power-up. A pair that
		/// gives null or NullReward does not merge.
		/// </summary>
		public static List<IReward> CombineRewards(this List<IReward> rewards)
		{
			var combined = new List<IReward>();
			foreach (IReward reward in rewards)
			{
				bool merged = false;
				for (int i = 0; i < combined.Count && !merged; i++)
				{
					IReward sum = combined[i].Add(reward);
					if (sum != null && sum != NullReward.Instance)
					{
						combined[i] = sum;
						merged = true;
					}
				}
				if (!merged)
				{
					combined.Add(reward);
				}
			}
			return combined;
		}

		public static void Apply(this List<IReward> rewards)
		{
			for (int i = 0; i < rewards.Count; i++)
			{
				rewards[i].Apply();
			}
		}
	}
}
