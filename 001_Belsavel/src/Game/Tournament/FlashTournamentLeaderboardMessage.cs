/*
 * Carries a flash tournament leaderboard: the listed entries, plus one user's entry held apart in
 * userLeaderboardInfo.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class FlashTournamentLeaderboardMessage : ProtobufMessage
	{
		public List<UserFlashTournamentLeaderboardMessage> leaderboardInfo;
		public UserFlashTournamentLeaderboardMessage userLeaderboardInfo;
	}
}
