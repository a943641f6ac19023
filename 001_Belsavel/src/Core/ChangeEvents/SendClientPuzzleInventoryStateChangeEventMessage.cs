/*
 * Change event carrying an ItemQuantityListMessage; both constructors create ChangeEventMessage,
 * the second by chaining to the first before it stores the list.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.Core.ChangeEvents
{
	public class SendClientPuzzleInventoryStateChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		/// <summary>
		/// The player's puzzle items as the client holds them.
		/// </summary>
		public ItemQuantityListMessage inventory;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public SendClientPuzzleInventoryStateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public SendClientPuzzleInventoryStateChangeEventMessage(ItemQuantityListMessage inventory)
			: this()
		{
			// The reference is kept as given, so edits to that list after construction show in
			// this event.
			this.inventory = inventory;
		}
	}
}
