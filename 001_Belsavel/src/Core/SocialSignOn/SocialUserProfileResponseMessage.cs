/*
 * Protobuf message type for a social user profile response; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public class SocialUserProfileResponseMessage : ProtobufMessage
	{
	}
}
