/*
 * Change event for collecting gifts, holding one AppGiftCollectionMessage for each gift collected.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Social.ChangeEvent
{
	public class AppCollectGiftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public AppGiftCollectionMessage[] giftCollections;

		/// <summary>
		/// Explicit interface member returning the public field.
		/// </summary>
		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public AppCollectGiftChangeEventMessage()
		{
			// Both constructors pass through here, so ChangeEventMessage is never null on a new
			// instance.
			ChangeEventMessage = new ChangeEventMessage();
		}

		public AppCollectGiftChangeEventMessage(AppGiftCollectionMessage[] giftCollections)
			: this()
		{
			// Stores the array reference as given, without copying it, so later changes to the
			// array show in the message.
			this.giftCollections = giftCollections;
		}
	}
}
