/*
 * Logs rewarded video ads funnel events through S8Logger under one category. Callers use a static
 * LogRewardedVideoAds overload, which fetches a track data object for the category, fills it and
 * sends it. The overrides describe the row: the track data type, the column names, and the values
 * built from one event. SchemaKeyArray and ConstructArrayWithTrackData list their entries in the
 * same order, each value lining up with the key at its position, so both must change together.
 */
using System;
using Belsavel.S8Log;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class S8LogRewardedVideoAdsTracker : S8LogTracker
    {
        /// <summary>
        /// Category passed to GetTrackDataWithCategory for every event this tracker sends.
        /// </summary>
        public const string kCatRewardedVideoAds = "com.belsavel.prod.rewardedVideoAdsV3";

        #region S8LogTracker overrides

        public override Type TrackDataClass
        {
            get
            {
                return typeof(S8LogRewardedVideoAdsTrackData);
            }
        }

        /// <summary>
        /// Built on first access and cached, so every read returns the same list instance.
        /// </summary>
        private List<string> _schemaArray;
        public override List<string> SchemaKeyArray
        {
            get
            {
                if (_schemaArray == null)
                {
                    _schemaArray = new List<string>
                    {
                        "ChannelName",
                        "FunnelStep",
                        "ViewName",
                        "Action",
                        "IncentiveType",
                        "IncentiveItemId",
                        "IncentiveAmount",
                        "IncentiveLootId",
                        "watchAgain",
                    };
                }

                return _schemaArray;
            }
        }

        public override bool UseExtendedTrackId { get { return true; } }

        public override List<string> ConstructArrayWithTrackData(S8LogTrackData trackingData)
        {
            // The explicit cast throws InvalidCastException for any other track data type.
            var richEventData = (S8LogRewardedVideoAdsTrackData)trackingData;

            // Null strings become empty strings, numbers use ToString, and WatchAgain gives "True"
            // or "False"; a FunnelStep of 3 becomes "3".
            var array = new List<string>()
            {
                richEventData.ChannelName ?? string.Empty,
                richEventData.FunnelStep.ToString(),
                richEventData.ViewName ?? string.Empty,
                richEventData.Action ?? string.Empty,
                richEventData.IncentiveType ?? string.Empty,
                richEventData.IncentiveItemId.ToString(),
                richEventData.IncentiveAmount.ToString(),
                richEventData.IncentiveLootId.ToString(),
                richEventData.WatchAgain.ToString(),
            };

            return array;
        }

        #endregion

        /// <summary>
        /// Shortest overload: channel, view and incentive are left null or 0, and WatchAgain false.
        /// </summary>
        public static void LogRewardedVideoAds(int funnelStep, string action)
        {
            LogRewardedVideoAds(null, funnelStep, action, null, 0, 0, 0, false);
        }

        /// <summary>
        /// The full overload takes channelName first and viewName last, so the arguments are
        /// reordered here.
        /// </summary>
        public static void LogRewardedVideoAds(int funnelStep, string action, string channelName, string viewName, bool watchAgain)
        {
            LogRewardedVideoAds(channelName, funnelStep, action, null, 0, 0, 0, watchAgain, viewName);
        }

        /// <summary>
        /// Incentive overload: channel and view stay null and WatchAgain false.
        /// </summary>
        public static void LogRewardedVideoAds(int funnelStep, string action, string incentiveType, int incentiveItemId, int incentiveAmount, int incentiveLootId)
        {
            LogRewardedVideoAds(null, funnelStep, action, incentiveType, incentiveItemId, incentiveAmount, incentiveLootId, false);
        }

        public static void LogRewardedVideoAds(string channelName, int funnelStep, string action, string incentiveType, int incentiveItemId, int incentiveAmount, int incentiveLootId, bool watchAgain, string viewName = null)
        {
            var trkData = S8Logger.Instance.GetTrackDataWithCategory<S8LogRewardedVideoAdsTrackData>(kCatRewardedVideoAds);
            // If the logger returns no track data for the category, the event is dropped without
            // an error.
            if (trkData == null)
            {
                return;
            }

            trkData.ChannelName = channelName;
            trkData.FunnelStep = funnelStep;
            trkData.ViewName = viewName;
            trkData.Action = action;
            trkData.IncentiveType = incentiveType;
            trkData.IncentiveItemId = incentiveItemId;
            trkData.IncentiveAmount = incentiveAmount;
            trkData.IncentiveLootId = incentiveLootId;
            trkData.WatchAgain = watchAgain;
            // Each call sends at most one event.
            trkData.Send();
        }
    }
}
