using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoFlashTournamentGameMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public GenerateAndStartBingoGameMessage generateGameRequest;
		public int eventId;
		public int bracketId;
		public int matchId;
		public int roundId;
		public int roomId;
	}
}
