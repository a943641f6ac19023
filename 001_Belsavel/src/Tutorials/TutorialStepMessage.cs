/*
 * A protobuf message holding a step id, its delay and its actions.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialStepMessage : ProtobufMessage
	{
		public int stepId;
		public float delay;
		public TutorialActionMessage[] actions;
	}
}
