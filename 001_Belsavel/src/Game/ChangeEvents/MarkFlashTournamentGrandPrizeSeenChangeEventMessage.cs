/*
 * Change event marking a flash tournament bracket's grand prize as seen; the id constructor chains
 * to the parameterless one, so the base change-event record is created first.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class MarkFlashTournamentGrandPrizeSeenChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int bracketId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public MarkFlashTournamentGrandPrizeSeenChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public MarkFlashTournamentGrandPrizeSeenChangeEventMessage(int bracketId) : this()
		{
			this.bracketId = bracketId;
		}
	}
}
