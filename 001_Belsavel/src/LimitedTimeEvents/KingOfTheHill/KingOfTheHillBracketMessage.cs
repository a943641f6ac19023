/*
 * Holds one King of the Hill bracket: its ids, the rewards for gaining and losing the throne, the
 * dethronement intervals, the leaderboard rewards, and the current and recent kings with an
 * enthronement time.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Belsavel.Social;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillBracketMessage : ProtobufMessage
	{
		public long id;
		public int promotionEventId;
		public PuzzleItemRewardListMessage enthronementRewards;
		public PuzzleItemRewardListMessage dethronementRewards;
		public List<int> dethronementIntervals;
		public KingOfTheHillLeaderboardRewardDictionaryMessage leaderboardRewards;
		public ForeignUserInfoMessage currentKingUserInfo;
		public List<ForeignUserInfoMessage> recentKingUserInfos;
		public long enthronementTime;
	}
}
