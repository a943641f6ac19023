/*
 * A change event that records a completed tutorial by id. The field initialiser creates
 * ChangeEventMessage, so both constructors, including the parameterless one, leave it set.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialCompletedChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage = new ChangeEventMessage();
		public int tutorialId;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public TutorialCompletedChangeEventMessage()
		{
		}

		public TutorialCompletedChangeEventMessage(int tutorialId)
		{
			this.tutorialId = tutorialId;
		}
	}
}
