using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class AddExperienceChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public AddExperienceChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
