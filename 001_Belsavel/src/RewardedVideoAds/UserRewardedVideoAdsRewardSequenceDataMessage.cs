/*
 * Holds a user's place in one reward sequence: a start timestamp and the last index reached.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class UserRewardedVideoAdsRewardSequenceDataMessage : ProtobufMessage
	{
		public int startTimestamp;
		public int lastSequenceIndex;
	}
}
