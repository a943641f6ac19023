using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Social.ChangeEvent
{
	public class AppCollectGiftChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public AppGiftCollectionMessage[] giftCollections;
	}
}
