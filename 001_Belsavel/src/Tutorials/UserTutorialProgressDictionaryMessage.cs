/*
 * Declares a protobuf map type from int keys to UserTutorialProgressMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
	public class UserTutorialProgressDictionaryMessage : ProtobufMapMessage<int, UserTutorialProgressMessage>
	{
	}
}
