/*
 * Change event carrying one cellId; the int constructor chains to the parameterless one, so
 * ChangeEventMessage is created in both cases before the id is set.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class TapOnCellChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public int cellId;

		public TapOnCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public TapOnCellChangeEventMessage(int cellId) : this()
		{
			this.cellId = cellId;
		}
	}
}
