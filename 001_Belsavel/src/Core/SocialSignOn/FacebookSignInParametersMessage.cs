/*
 * Protobuf message that declares no members beyond ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public class FacebookSignInParametersMessage : ProtobufMessage
	{
	}
}
