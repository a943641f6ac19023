/*
 * Grants a rewarded-video currency reward and records it. The entry's currency group becomes a
 * currency reward that is added through the currency manager. A change event is then queued with
 * ChangeEventController, carrying the bucket, placement, sequence, view position, reward and grant
 * time.
 */
using Belsavel.LorreNo;
using Belsavel.RewardedVideoAds;
using Belsavel.Currency;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.RewardedVideoAds
{
	public class AppRewardedVideoAdsCurrencyRewardGranter : IRewardedVideoAdsRewardsGranter
	{
		public AppRewardedVideoAdsCurrencyRewardGranter()
		{
		}
			
		public void GrantRewards(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry, UserRewardedVideoAdsRewardSequenceDataMessage userViews, RewardedVideoAdsPlacement placement, int bucketId )
		{
			ICurrencyReward currencyReward = GameCurrencyReward.CreateGameCurrencyReward(sequenceEntry.currencyRewardGroup);
			CurrencyManagerFactory.GetCurrencyManager().GainCurrency(currencyReward);

			GrantRewardedVideoAdsRewardChangeEventMessage message = new GrantRewardedVideoAdsRewardChangeEventMessage();
			message.bucketId = bucketId;
			message.placementId = (int)placement;
			message.sequenceId = sequenceEntry.sequenceId;
			message.startTimestamp = userViews.startTimestamp;
			// The sequence index comes from the user's view data, not from the sequence entry.
			message.sequenceIndex = userViews.lastSequenceIndex;
			message.rewardType = RewardedVideoAdsRewardsManagerFactory.CURRENCY_REWARD;
			message.rewardId = sequenceEntry.rewardId;
			message.quantity = sequenceEntry.quantity;
			// The grant time is the current time cast to int.
			message.rewardTime = (int)TimeUtils.Now;

			ChangeEventController.Instance.AddChangeEvent(message);
		}
	}
}
