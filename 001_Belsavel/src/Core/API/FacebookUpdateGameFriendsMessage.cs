/*
 * Carries a RequestMessage field but does not implement IAPIRequest.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class FacebookUpdateGameFriendsMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
