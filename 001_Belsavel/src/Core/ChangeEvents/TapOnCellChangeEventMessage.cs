using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class TapOnCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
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
