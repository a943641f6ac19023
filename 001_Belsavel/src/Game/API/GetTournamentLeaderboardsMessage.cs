using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class GetTournamentLeaderboardsMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public int tournamentId;
	}
}
