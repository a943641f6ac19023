/*
 * Converts tournament reward lists into view data, then swaps the standard reward icons for their
 * tournament-size variants, changing items in place.
 */
namespace Belsavel.Game.Tournament
{
	using System.Collections.Generic;
	using Belsavel.Core;
	using Belsavel.Rewards;

	public static class TournamentRewardListExtensions
	{
		public static List<RewardItemViewDataSource> CreateItemViewDataSourceList(this List<IReward> rewardList)
		{
			var returnList = new List<RewardItemViewDataSource>();
			// A null reward list yields an empty list rather than null.
			if (rewardList != null)
			{
				for (var i = 0; i < rewardList.Count; ++i)
				{
					var currentItem = rewardList[i];
					// Amounts use the n0 format, with group separators and no decimals, so in an
					// English culture 12500 shows as 12,500.
					var itemViewDataSource = new RewardItemViewDataSource()
					{
						RewardAmount = currentItem.Count().ToString("n0"), 
						RewardImage = currentItem.DisplaySpriteName(),
					};
					returnList.Add(itemViewDataSource);
				}
			}
			return returnList;
		}

		/// <summary>
		/// Built once on first use and shared by all calls. It maps each known sprite name to a
		/// case in the switch below.
		/// </summary>
		private static Dictionary<string, int> _iconListMap = null;
		public static void SwapToUpscaledTournamentIcons(this IList<RewardItemViewDataSource> rewardList)
		{
			for (var i = 0; i < rewardList.Count; ++i)
			{
				var itemViewDataSource = rewardList[i];
				var sprite = itemViewDataSource.RewardImage;
				if (sprite != null)
				{
					if (_iconListMap == null)
					{
						_iconListMap = new Dictionary<string, int>(4)
						{
							{ "icon_coin.png", 0 },
							{ "icon_gem.png", 1 },
							{ "icon_key.png", 2 },
							{ "icon_ticket.png", 3 },
						};
					}

					int iconListIdx;
					// Null sprites and sprite names not in the map keep their current image.
					if (_iconListMap.TryGetValue(sprite, out iconListIdx))
					{
						switch (iconListIdx)
						{
							case 0: itemViewDataSource.RewardImage = "icon_coins__tournament_reward.png"; break;
							case 1: itemViewDataSource.RewardImage = "raffle_reward_icon_gem__tournament_reward.png"; break;
							case 2: itemViewDataSource.RewardImage = "icon_keys__tournament_reward.png"; break;
							case 3: itemViewDataSource.RewardImage = "ticket-stack_tournament_reward.png"; break;
						}
					}
				}
			}
		}
	}
}
