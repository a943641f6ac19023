/*
 * The constructor fills in the ChangeEventMessage, so the explicit IChangeEvent getter returns it
 * rather than null on a fresh instance.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyItemChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyItemChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
