/*
 * Change event recording entry into a tournament match: the room, the tournament, the match number
 * and the currency cost. The value constructor chains to the parameterless one, which creates the
 * base change-event record that the interface exposes.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class EnterBingoTournamentChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int tournamentId;
		public int matchNumber;
		public GameCurrencyAmountGroupMessage cost;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public EnterBingoTournamentChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public EnterBingoTournamentChangeEventMessage(int roomId, int tournamentId, int matchNumber, GameCurrencyAmountGroupMessage cost) : this()
		{
			this.roomId = roomId;
			this.tournamentId = tournamentId;
			this.matchNumber = matchNumber;
			this.cost = cost;
		}
	}
}
