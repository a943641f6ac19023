using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialActionMessage : ProtobufMessage
	{
		public TutorialActionDialogInfoMessage dialogInfo;
	}
}
