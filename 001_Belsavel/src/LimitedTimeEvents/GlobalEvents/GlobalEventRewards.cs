/*
 * Holds a global event's three reward tables (threshold, leaderboard and team leaderboard), each
 * kept as a sorted list of tier keys plus a map from key to item list. HandleDataUpdated rebuilds
 * all three through SetupRewards, and each public RewardsForTier method passes its matching pair
 * to the private RewardsForTier lookup, which asks GlobalEventManager to turn the item list into
 * rewards. These fields are assigned only in HandleDataUpdated, so lookups depend on a data update
 * having happened first.
 */
using System;
using System.Collections.Generic;

using Belsavel.Items;
using Belsavel.Rewards;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    /// <summary>
    /// Provides a model object for Global Event Rewards
    /// </summary>
    public class GlobalEventRewards : GameContextModel<GlobalEventRewardsMessage, GlobalEventRewards>
    {
        /// <summary>
        /// Each tier list holds exactly the keys of the reward map of the same kind below, sorted
        /// ascending.
        /// </summary>
        private List<int> _thresholdTiers;
        private List<int> _leaderboardTiers;
        private List<int> _teamLeaderboardTiers;

        private Dictionary<int, ItemQuantityListMessage> _thresholdRewards;
        private Dictionary<int, ItemQuantityListMessage> _leaderboardRewards;
        private Dictionary<int, ItemQuantityListMessage> _teamLeaderboardRewards;

        public GlobalEventRewards()
            : base()
        {
        }

        public List<int> ThresholdTiers { get { return _thresholdTiers; } }
        public List<int> LeaderboardTiers { get { return _leaderboardTiers; } }
        public List<int> TeamLeaderboardTiers { get { return _teamLeaderboardTiers; } }


        public List<IReward> ThresholdRewardsForTier(int tier)
        {
            return RewardsForTier(tier, _thresholdTiers, _thresholdRewards);
        }

        public List<IReward> LeaderboardRewardsForTier(int tier)
        {
            return RewardsForTier(tier, _leaderboardTiers, _leaderboardRewards);
        }

        public List<IReward> TeamLeaderboardRewardsForTier(int tier)
        {
            return RewardsForTier(tier, _teamLeaderboardTiers, _teamLeaderboardRewards);
        }


        /// <summary>
        /// Picks the smallest key that is at least tier, so each key is the upper bound of a band.
        /// Example: keys 10, 50 and 100 with tier 30 stop at index 1 and use key 50; tier 100 uses
        /// key 100; tier 101 runs past the end and gets an empty list. The scan relies on tiers
        /// being sorted and on every key being present in rewards.
        /// </summary>
        private List<IReward> RewardsForTier(int tier, List<int> tiers, Dictionary<int, ItemQuantityListMessage> rewards)
        {
            int tierIndex = 0;
            for (; tierIndex < tiers.Count; ++tierIndex)
            {
                if (tier <= tiers[tierIndex])
                {
                    break;
                }
            }

            if (tierIndex < tiers.Count)
            {
                return GlobalEventManager.Instance.CreateItemRewardList(rewards[tiers[tierIndex]], true, null);
            }

            // return an empty list if there is no match found
            return new List<IReward>();
        }

        protected override void HandleDataUpdated(GlobalEventRewardsMessage rewardsMessage)
        {
            // Each table is replaced wholesale, so nothing from an earlier update survives.
            SetupRewards(out _thresholdTiers, out _thresholdRewards, rewardsMessage.thresholdRewards);
            SetupRewards(out _leaderboardTiers, out _leaderboardRewards, rewardsMessage.leaderboardRewards);
            SetupRewards(out _teamLeaderboardTiers, out _teamLeaderboardRewards, rewardsMessage.teamLeaderboardRewards);
        }

        /// <summary>
        /// Always assigns fresh collections, so a null section leaves empty tables and its lookups
        /// return empty lists rather than failing. The keys come from a dictionary and so are
        /// unique. Sorting them gives the ascending order that RewardsForTier's scan needs.
        /// </summary>
        private void SetupRewards(out List<int> tiers, out Dictionary<int, ItemQuantityListMessage> rewards, GlobalEventRewardTierDictionaryMessage message)
        {
            tiers = new List<int>();
            rewards = new Dictionary<int, ItemQuantityListMessage>();

            if (message != null)
            {
                foreach (int thresholdKey in message.data.Keys)
                {
                    ItemQuantityListMessage itemList = message.data[thresholdKey];
                    tiers.Add(thresholdKey);
                    rewards.Add(thresholdKey, itemList);
                }
                tiers.Sort();
            }
        }
    }
}
