/*
 * Change event recording a visit to a tournament group; the id constructor chains to the
 * parameterless one, which creates the base change-event record that the interface returns.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class VisitTournamentGroupChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int tournamentGroupId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public VisitTournamentGroupChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public VisitTournamentGroupChangeEventMessage(int tournamentGroupId) : this()
		{
			this.tournamentGroupId = tournamentGroupId;
		}
	}
}
