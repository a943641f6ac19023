/*
 * Points a placement at a reward sequence through the sequence's id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsRewardPlacementToSequenceMessage : ProtobufMessage
	{
		public int sequenceId;
	}
}
