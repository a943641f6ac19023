/*
 * Change event marking a tournament's grand prize as seen; the id constructor chains to the
 * parameterless one, so the base change-event record is created first and the interface returns
 * it.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class MarkTournamentGrandPrizeSeenChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int tournamentId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public MarkTournamentGrandPrizeSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public MarkTournamentGrandPrizeSeenChangeEventMessage(int tournamentId) : this()
		{
			this.tournamentId = tournamentId;
		}
	}
}
