using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteFlashTournamentRoundChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public CompleteBingoGameChangeEventMessage completeGameMessage;
		public int bracketId;
		public int matchNumber;
		public int roundNumber;
		public int score;
		public int autoDaubCardCount;
	}
}
