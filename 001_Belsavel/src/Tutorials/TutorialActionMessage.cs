using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialActionMessage : ProtobufMessage
	{
		public TutorialActionDialogInfoMessage dialogInfo;
		/// <summary>The full name of the action's class.</summary>
		public string actionType;
	}
}
