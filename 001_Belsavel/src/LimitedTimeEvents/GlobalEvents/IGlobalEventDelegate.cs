/*
 * Declares what a global event needs from the app. That covers read-only counters for points
 * earned in a game and in a match, the current multiplier, event lookups, dialogs, and turning
 * item quantity messages into rewards. It extends IDisposable, so whoever owns an implementation
 * must dispose it.
 */
using System;
using System.Collections.Generic;
using Belsavel.GlobalEvent;
using Belsavel.Items;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	/// <summary>
	/// The app's side of a global event, which GlobalEventManager forwards to: points, dialogs and
	/// rewards.
	/// </summary>
	public interface IGlobalEventDelegate : IDisposable
	{
		int GlobalEventPointsEarnedInGame { get; }
		int GlobalEventPointsEarnedInMatch { get; }
		int GlobalEventPointsMultiplier { get; }

		bool IsGlobalEvent(ILimitedTimeEvent limitedTimeEvent);
		GlobalEventType GlobalEventEventTypeByEventId(int eventId);
		void ShowGlobalEventDialog(int eventId);
		void GainGlobalEventPoints();
		List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards, List<int> multipliers);
		/// <summary>
		/// Returns a bool so the caller learns whether the new multiplier was taken.
		/// </summary>
		bool TryUpdatePointsMultiplier(int newMultiplier);
		void ShowThresholdRewardsDialog(List<IReward> rewards, int prizeNumber);
		void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial);
		int GetGlobalEventMultiplierForTier(int tier);
	}
}
