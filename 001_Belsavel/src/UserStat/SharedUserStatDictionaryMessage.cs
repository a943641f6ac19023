/*
 * Protobuf map from int keys to nested int-to-long subkey dictionaries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.UserStat
{
	public class SharedUserStatDictionaryMessage : ProtobufMapMessage<int, UserStatSubkeyDictionaryMessage>
	{
	}
}
