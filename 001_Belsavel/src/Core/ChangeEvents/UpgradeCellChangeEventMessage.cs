using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class UpgradeCellChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public UpgradeCellChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
