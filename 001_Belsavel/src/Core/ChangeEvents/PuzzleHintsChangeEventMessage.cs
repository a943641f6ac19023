using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class PuzzleHintsChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public PuzzleHintsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
