/*
 * A change event that records a skipped tutorial by id. ChangeEventMessage is created by its field
 * initialiser, so it is set whichever constructor runs.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialSkippedChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage = new ChangeEventMessage();
		public int tutorialId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public TutorialSkippedChangeEventMessage()
		{
		}

		public TutorialSkippedChangeEventMessage(int tutorialId)
		{
			this.tutorialId = tutorialId;
		}
	}
}
