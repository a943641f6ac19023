using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoTournamentGameMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public GenerateAndStartBingoGameMessage generateGameRequest;
		public int tournamentId;
		public int matchId;
		public int roundId;
	}
}
