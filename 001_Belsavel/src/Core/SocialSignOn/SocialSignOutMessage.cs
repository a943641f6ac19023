/*
 * Social sign-out request; the IAPIRequest property reads and writes the public RequestMessage
 * field directly.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public class SocialSignOutMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
