using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteTournamentRoundChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public CompleteBingoGameChangeEventMessage completeGameMessage;
		public int tournamentId;
		public int matchNumber;
		public int roundNumber;
		public int score;
		public int autoDaubCardCount;
	}
}
