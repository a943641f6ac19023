/*
 * Plain data holder for one rewarded video ads log event, which the tracker fills and turns into a
 * row of strings.
 */
using System;
using Belsavel.S8Log;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class S8LogRewardedVideoAdsTrackData : S8LogTrackData
    {
        public string ChannelName { get; set; }
        public int FunnelStep { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }

        /// <summary>
        /// Incentive fields and WatchAgain stay 0, null or false when the logging overload used
        /// does not take them.
        /// </summary>
        public string IncentiveType { get; set; }
        public int IncentiveItemId { get; set; }
        public int IncentiveAmount { get; set; }
        public int IncentiveLootId { get; set; }
        public bool WatchAgain { get; set; }
    }
}
