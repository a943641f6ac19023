/*
 * Protobuf map of int subkeys to long values, adding no members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.UserStat
{
	public class UserStatSubkeyDictionaryMessage : ProtobufMapMessage<int, long>
	{
	}
}
