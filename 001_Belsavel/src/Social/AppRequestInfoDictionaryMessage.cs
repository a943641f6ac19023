/*
 * Declares a protobuf map type from int keys to AppRequestInfoMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Social
{
	public class AppRequestInfoDictionaryMessage : ProtobufMapMessage<int, AppRequestInfoMessage>
	{
	}
}
