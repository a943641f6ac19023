/*
 * Holds one step of a reward sequence: its sequence id and index, the reward type as a string, the
 * reward id and quantity, and a currency amount group.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsRewardSequenceEntryMessage : ProtobufMessage
	{
		public int sequenceId;
		public int sequenceIndex;
		public string rewardType;
		public int rewardId;
		public int quantity;
		public GameCurrencyAmountGroupMessage currencyRewardGroup;
	}
}
