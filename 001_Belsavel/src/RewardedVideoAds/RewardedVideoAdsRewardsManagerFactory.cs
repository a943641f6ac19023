/*
 * Maps reward type strings to rewards managers. Each sequence entry's rewardType selects its
 * manager, and types that were never registered fall back to the shared
 * NullRewardedVideoAdsRewardsManager.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsRewardsManagerFactory
    {
        /// <summary>
        /// Reward type keys for registration and lookup; the dictionary uses its default comparer,
        /// so entries must match the exact case and spelling.
        /// </summary>
        public static string GEM_REWARD = "Gem";
        public static string ITEM_REWARD = "Item";
        public static string LOOT_REWARD = "Loot";
        public static string CURRENCY_REWARD = "Currency";

        private static Dictionary<string, IRewardedVideoAdsRewardsManager> _managers = new Dictionary<string, IRewardedVideoAdsRewardsManager>();

        /// <summary>
        /// sequenceEntry and its rewardType must be non-null, since Dictionary throws
        /// ArgumentNullException on a null key.
        /// </summary>
        public static IRewardedVideoAdsRewardsManager GetRewardedVideoAdsRewardsManager(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            if(!_managers.ContainsKey(sequenceEntry.rewardType))
            {
                return NullRewardedVideoAdsRewardsManager.Instance;
            }
            else
            {
                return _managers[sequenceEntry.rewardType];
            }
        }

        public static void SetRewardedVideoAdsRewardsManager(string rewardType, IRewardedVideoAdsRewardsManager rewardedVideoAdsRewardsManager)
        {
            // Indexer assignment overwrites any manager already registered for the type instead of
            // throwing.
            _managers[rewardType] = rewardedVideoAdsRewardsManager;
        }
    }
}
