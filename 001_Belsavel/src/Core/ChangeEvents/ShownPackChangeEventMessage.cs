using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class ShownPackChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int packId;
		public long seenTime;

		public ShownPackChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
