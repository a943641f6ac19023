/*
 * Maps sequence ids to their full RewardedVideoAdsRewardSequenceMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage : ProtobufMapMessage<int, RewardedVideoAdsRewardSequenceMessage>
	{
	}
}
