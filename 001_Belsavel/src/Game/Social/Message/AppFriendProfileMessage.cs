/*
 * A friend's profile: ids, name, level, play totals, completed quest ids, room collections,
 * experience and tournament results.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game.Social.Message
{
	public class AppFriendProfileMessage : ProtobufMessage
	{
		public string profileId;
		public string fbuid;
		public string name;
		public int level;
		public int bingos;
		public int daubs;
		public int cardsPlayed;
		public int boostsUsed;
		public int[] completedQuestIds;
		public UserRoomCollectionListMessage userRoomCollectionMap;
		public long experience;
		public int tournamentsPlayed;
		public int highestTournamentRank;
	}
}
