/*
 * Collects the bingo payouts granted since the last clear. Init creates the list and subscribes to
 * BingoEventPayoutReward.RewardApplied, and each applied reward is then stored as a
 * BingoEventPayout. Callers read the list and clear it afterwards. Before Init, the queries return
 * false or a fresh empty list.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.BingoEvents
{
    public static class BingoEventRecentRewardsRegistry
    {
        private static List<BingoEventPayout> _recentPayouts;

        public static void Init()
        {
            _recentPayouts = new List<BingoEventPayout>();
            // Each call to Init adds another subscription, so calling it twice without CleanUp
            // records every reward twice.
            BingoEventPayoutReward.RewardApplied += HandleRewardApplied;
        }

        public static void CleanUp()
        {
            // Only the subscription is removed; payouts already collected remain until cleared.
            BingoEventPayoutReward.RewardApplied -= HandleRewardApplied;
        }

        public static bool HasRecentlyRewardedPayouts()
        {
            if (_recentPayouts == null)
            {
                return false;
            }

            return !_recentPayouts.IsEmpty();
        }

        public static IList<BingoEventPayout> GetRecentlyRewardedPayouts()
        {
            if (_recentPayouts == null)
            {
                return new List<BingoEventPayout>();
            }

            // This returns the live list rather than a copy, so ClearRecentlyRewardedPayouts also
            // empties a list a caller still holds.
            return _recentPayouts;
        }

        public static void ClearRecentlyRewardedPayouts()
        {
            if (_recentPayouts == null)
            {
                return;
            }

            _recentPayouts.Clear();
        }


        private static void HandleRewardApplied(int eventId, int taskId, string[] payouts)
        {
            BingoEventPayout payout = new BingoEventPayout(eventId, taskId, payouts);
            _recentPayouts.Add(payout);
        }
    }
}
