using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialSkippedChangeEventMessage : ProtobufMessage
	{
		public int tutorialId;

		public TutorialSkippedChangeEventMessage()
		{
		}

		public TutorialSkippedChangeEventMessage(int tutorialId)
		{
			this.tutorialId = tutorialId;
		}
	}
}
