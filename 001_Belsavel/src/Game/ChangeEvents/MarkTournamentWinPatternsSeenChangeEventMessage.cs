/*
 * Change event marking a tournament's win patterns as seen; the id constructor chains to the
 * parameterless one, so the base change-event record is created first and the interface returns
 * it.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class MarkTournamentWinPatternsSeenChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int tournamentId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public MarkTournamentWinPatternsSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public MarkTournamentWinPatternsSeenChangeEventMessage(int tournamentId) : this()
		{
			this.tournamentId = tournamentId;
		}
	}
}
