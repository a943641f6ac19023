/*
 * Groups three reward tier dictionaries for a global event: one for threshold rewards, one for
 * leaderboard rewards and one for team leaderboard rewards.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventRewardsMessage : ProtobufMessage
	{
		public GlobalEventRewardTierDictionaryMessage thresholdRewards;
		public GlobalEventRewardTierDictionaryMessage leaderboardRewards;
		public GlobalEventRewardTierDictionaryMessage teamLeaderboardRewards;
	}
}
