/*
 * Maps int placement keys to the sequence that each placement uses.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage : ProtobufMapMessage<int, RewardedVideoAdsRewardPlacementToSequenceMessage>
	{
	}
}
