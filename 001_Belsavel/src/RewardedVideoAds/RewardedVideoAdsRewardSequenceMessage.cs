/*
 * Holds one reward sequence: its id, its cooldown and its ordered list of entries.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.RewardedVideoAds
{
	public class RewardedVideoAdsRewardSequenceMessage : ProtobufMessage
	{
		public int sequenceId;
		public int cooldown;
		public List<RewardedVideoAdsRewardSequenceEntryMessage> rewards;
	}
}
