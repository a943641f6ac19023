using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialStepMessage : ProtobufMessage
	{
	}
}
