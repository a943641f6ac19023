/*
 * A new instance builds its own ChangeEventMessage in the constructor, so the explicit
 * IChangeEvent getter returns that object rather than null.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class BuyAllConstructablePartsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyAllConstructablePartsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
