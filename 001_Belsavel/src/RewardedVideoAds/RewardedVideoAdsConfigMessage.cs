/*
 * Holds the rewarded video ads setup: ids, a client token, bucket and condition group, and the
 * limiters. It also holds two maps, one from placement to sequence id and one from sequence id to
 * sequence.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsConfigMessage : ProtobufMessage
	{
		public string appId;
		public string clientSecurityToken;
		public string userId;
		public int bucketId;
		public int conditionGroupId;
		public List<RewardedVideoAdsLimiterMessage> limiter;
		public RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage placements;
		public RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage sequences;
	}
}
