using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class EnterBingoFlashTournamentChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int tournamentId;
		public int matchNumber;
		public GameCurrencyAmountGroupMessage costGroupMessage;
	}
}
