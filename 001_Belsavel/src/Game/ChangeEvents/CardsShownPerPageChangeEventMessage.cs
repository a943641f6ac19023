/*
 * Change event carrying the player's new cards-per-page setting. The value constructor chains to
 * the parameterless one, so the base change-event record is created first.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class CardsShownPerPageChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int cardsShownPerPage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public CardsShownPerPageChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public CardsShownPerPageChangeEventMessage(int cardsShownPerPage)
			: this()
		{
			this.cardsShownPerPage = cardsShownPerPage;
		}
	}
}
