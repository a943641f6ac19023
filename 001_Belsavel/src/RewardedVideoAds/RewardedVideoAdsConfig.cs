/*
 * Serves the rewarded video ads config from a game-context message and picks, for each placement,
 * which reward in its sequence the user gets next. A placement maps to a sequence id, the sequence
 * holds ordered reward entries, and per-user view data records the last index granted and when the
 * run started. Once the sequence's cooldown has passed, the user goes back to the first entry.
 * Construction registers the instance with RewardedVideoAdsConfigFactory, and each data update
 * raises ConfigUpdated so listeners can re-read the values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsConfig : GameContextModel<RewardedVideoAdsConfigMessage>, IRewardedVideoAdsConfig
    {
        public RewardedVideoAdsConfig()
        {
            ConfigUpdated = new S8Event();
            // The most recently constructed instance replaces any earlier one in the factory.
            RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(this);
        }

        // Properties

        public S8Event ConfigUpdated { get; set; }
        public string AppId { get { return Data == null ? null : Data.appId; } }
        public string SecurityToken { get { return Data == null ? null : Data.clientSecurityToken; } }
        public string UserId { get { return Data == null ? null : Data.userId; } }
        public int BucketId { get { return Data == null ? 0 : Data.bucketId; } }
        public int ConditionGroupId { get { return Data == null ? 0 : Data.conditionGroupId; } }
        /// <summary>
        /// When the message or its list is missing, a new empty list is returned on each access, so
        /// items added to it are not kept.
        /// </summary>
        public List<RewardedVideoAdsLimiterMessage> Limiter { get { return Data == null || Data.limiter == null ? new List<RewardedVideoAdsLimiterMessage>() : Data.limiter; } }

        // Calculations

        public int MaxInterval()
        {
            // Starting at 0, the result is the largest seconds value, or 0 for an empty limiter;
            // limiters of 30, 120 and 60 give 120.
            int maxInterval = 0;
            for(int i = 0; i < Limiter.Count; ++i)
            {
                maxInterval = Math.Max(Limiter[i].seconds, maxInterval);
            }
            return maxInterval;
        }

        // Placement availability

        public bool IsPlacementAvailable(RewardedVideoAdsPlacement placement)
        {
            RewardedVideoAdsRewardSequenceMessage sequence = SequenceForPlacement(placement);
            if(sequence == null)
            {
                return false;
            }

            // A reward type with no registered manager resolves to the null manager, which answers
            // false, so the placement is reported unavailable.
            RewardedVideoAdsRewardSequenceEntryMessage entry = NextReward(placement);
            return entry != null && RewardedVideoAdsRewardsManagerFactory.GetRewardedVideoAdsRewardsManager(entry).CanGrantReward(entry);
        }

        // Rewards

        public void GrantRewardsForPlacement(RewardedVideoAdsPlacement placement, IRewardedVideoAdsRewardsGranter granter)
        {
            RewardedVideoAdsRewardSequenceMessage sequence = SequenceForPlacement(placement);
            RewardedVideoAdsRewardSequenceEntryMessage entry = NextEntryForSequence(sequence);
            // A non-null entry means the sequence exists and has at least one reward, which the
            // rewards[0] read below relies on.
            if(entry == null)
            {
                return;
            }

            IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            UserRewardedVideoAdsRewardSequenceDataMessage userViewsForSequence = userViews.UserViewsForSequence(sequence.sequenceId);
            // Progress is written before the granter runs, so the granter receives the updated
            // data.
            userViewsForSequence.lastSequenceIndex = entry.sequenceIndex;
            // Granting the first entry starts a new run, so its start time is stamped to open the
            // cooldown window that IsPastCooldown checks.
            if(userViewsForSequence.lastSequenceIndex == sequence.rewards[0].sequenceIndex)
            {
                userViewsForSequence.startTimestamp = (int)TimeUtils.Now;
            }
            if(granter != null)
            {
                granter.GrantRewards(entry, userViewsForSequence, placement, BucketId);
            }
        }

        public RewardedVideoAdsRewardSequenceEntryMessage NextReward(RewardedVideoAdsPlacement placement)
        {
            RewardedVideoAdsRewardSequenceMessage sequence = SequenceForPlacement(placement);
            if(sequence == null)
            {
                return null;
            }
            else
            {
                return NextEntryForSequence(sequence);
            }
        }

        private RewardedVideoAdsRewardSequenceMessage SequenceForPlacement(RewardedVideoAdsPlacement placement)
        {
            // A missing level anywhere in the message means no sequence.
            if (!HasData() || Data.placements == null || Data.placements.data == null || Data.sequences == null || Data.sequences.data == null)
            {
                return null;
            }

            // The placement enum value, as an int, keys the placement map, whose entry gives the
            // sequence id used as the key into the sequence map; a missing key at either step ends
            // in null.
            RewardedVideoAdsRewardPlacementToSequenceMessage placementToSequence = Data.placements.data.GetValueOrDefault((int)placement);
            if(placementToSequence == null)
            {
                return null;
            }

            RewardedVideoAdsRewardSequenceMessage sequence = Data.sequences.data.GetValueOrDefault(placementToSequence.sequenceId);
            return sequence;
        }

        private RewardedVideoAdsRewardSequenceEntryMessage NextEntryForSequence(RewardedVideoAdsRewardSequenceMessage sequence)
        {
            if (sequence == null || sequence.rewards.Count < 1)
            {
                return null;
            }

            IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            UserRewardedVideoAdsRewardSequenceDataMessage userViewsForSequence = userViews.UserViewsForSequence(sequence.sequenceId);
            // Past cooldown, including a user with no view data for this sequence, restarts at the
            // first reward; this also keeps null view data from reaching the loop below.
            if(IsPastCooldown(userViewsForSequence, sequence))
            {
                return sequence.rewards[0];
            }

            // Returns the first entry whose index is greater than the last one granted; with
            // indices 0, 1, 2 and last index 1, entry 2 is returned.
            for(int i = 0; i < sequence.rewards.Count; ++i)
            {
                RewardedVideoAdsRewardSequenceEntryMessage entry = sequence.rewards[i];
                if(userViewsForSequence == null && entry.sequenceIndex > 0)
                {
                    return entry;
                }
                else if(entry.sequenceIndex > userViewsForSequence.lastSequenceIndex)
                {
                    return entry;
                }
            }

            // When every index has been granted the last entry keeps being offered; with last
            // index 2 in that example, entry 2 repeats until the cooldown ends.
            return sequence.rewards[sequence.rewards.Count - 1];
        }

        private bool IsPastCooldown(UserRewardedVideoAdsRewardSequenceDataMessage userViews, RewardedVideoAdsRewardSequenceMessage sequence)
        {
            // No view data, or a zero start time, means no run has begun.
            if(userViews == null)
            {
                return true;
            }

            if(userViews.startTimestamp == 0)
            {
                return true;
            }

            // The comparison is strict: with startTimestamp 1000 and cooldown 3600, the cooldown
            // is over only once TimeUtils.Now exceeds 4600.
            if(userViews.startTimestamp + sequence.cooldown < TimeUtils.Now)
            {
                return true;
            }

            return false;
        }
        
        protected override void HandleDataUpdated(RewardedVideoAdsConfigMessage data)
        {
            ConfigUpdated.Invoke();
        }
    }
}
