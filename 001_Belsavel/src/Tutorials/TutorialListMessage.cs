/*
 * Declares a protobuf list type whose items are TutorialMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class TutorialListMessage : ProtobufList<TutorialMessage>
	{
	}
}
