/*
 * A user's reward for one tournament: the tournament and group ids, the rank reached, and the
 * rewards.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentRewardMessage : ProtobufMessage
	{
		public int tournamentId;
		public int tournamentGroupId;
		public int rank;
		public AppRewardMessage rewards;
	}
}
