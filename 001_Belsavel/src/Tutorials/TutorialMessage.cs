/*
 * A protobuf message pairing a tutorialId with its TutorialStepMessage array.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialMessage : ProtobufMessage
	{
		public int tutorialId;
		public TutorialStepMessage[] steps;
	}
}
