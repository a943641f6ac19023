/*
 * Maps int keys to each sequence's per-user data message.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class UserRewardedVideoAdsRewardSequenceDictionaryMessage : ProtobufMapMessage<int, UserRewardedVideoAdsRewardSequenceDataMessage>
	{
	}
}
