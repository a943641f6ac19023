/*
 * Declares an empty protobuf message type with no members of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Social
{
	public class FacebookUserInfoMessage : ProtobufMessage
	{
	}
}
