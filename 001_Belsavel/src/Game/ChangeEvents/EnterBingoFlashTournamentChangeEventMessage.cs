/*
 * Change event recording entry into a flash tournament match: the room, the tournament, the match
 * number and the currency cost group. The value constructor chains to the parameterless one, which
 * creates the base change-event record that the interface exposes.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class EnterBingoFlashTournamentChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int tournamentId;
		public int matchNumber;
		public GameCurrencyAmountGroupMessage costGroupMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public EnterBingoFlashTournamentChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public EnterBingoFlashTournamentChangeEventMessage(int roomId, int tournamentId, int matchNumber, GameCurrencyAmountGroupMessage costGroupMessage) : this()
		{
			this.roomId = roomId;
			this.tournamentId = tournamentId;
			this.matchNumber = matchNumber;
			this.costGroupMessage = costGroupMessage;
		}
	}
}
