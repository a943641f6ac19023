/*
 * Carries tournament configuration as one array of group entries and one array of room entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class TournamentDataMessage : ProtobufMessage
	{
		public TournamentGroupDataMessage[] tournamentGroupData;
		public TournamentRoomDataMessage[] tournamentRoomData;
	}
}
