/*
 * The constructor creates the ChangeEventMessage, so a freshly built event returns a non-null
 * message through its explicit IChangeEvent getter.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class AddCellChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public AddCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
