/*
 * A protobuf message for a dialog: header, body, prefab name, character image and a back-button
 * flag.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialActionDialogInfoMessage : ProtobufMessage
	{
		public string header;
		public string body;
		public string prefabName;
		public string characterImage;
		public bool backButtonDismissable;
	}
}
