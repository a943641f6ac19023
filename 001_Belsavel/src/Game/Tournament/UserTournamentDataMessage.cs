/*
 * Holds a user's tournament state: a custom name, the groups played and the active room entries, a
 * list that starts empty.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserTournamentDataMessage : ProtobufMessage
	{
		public string customUserName;
		public List<int> playedTournamentGroups;
		public List<UserTournamentRoomDataMessage> activeTournamentsData = new List<UserTournamentRoomDataMessage>();
	}
}
