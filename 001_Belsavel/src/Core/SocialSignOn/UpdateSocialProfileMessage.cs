/*
 * Protobuf message type for a social profile update; it declares no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public class UpdateSocialProfileMessage : ProtobufMessage
	{
	}
}
