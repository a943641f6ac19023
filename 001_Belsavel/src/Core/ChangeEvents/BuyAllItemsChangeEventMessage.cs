/*
 * The constructor creates the ChangeEventMessage, so a freshly built event returns a non-null
 * message through its explicit IChangeEvent getter.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyAllItemsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyAllItemsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
