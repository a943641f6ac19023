using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Social.ChangeEvent
{
	public class AppCollectGiftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public AppGiftCollectionMessage[] giftCollections;

		public AppCollectGiftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public AppCollectGiftChangeEventMessage(AppGiftCollectionMessage[] giftCollections)
			: this()
		{
			this.giftCollections = giftCollections;
		}
	}
}
