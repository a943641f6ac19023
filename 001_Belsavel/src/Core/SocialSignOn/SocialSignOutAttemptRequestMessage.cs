/*
 * Sign-out attempt request; its public RequestMessage field is the storage that the explicit
 * IAPIRequest.RequestMessage property gets and sets.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public class SocialSignOutAttemptRequestMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
