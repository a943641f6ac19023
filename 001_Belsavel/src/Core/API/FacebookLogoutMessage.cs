/*
 * Has a public RequestMessage field and does not implement IAPIRequest.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class FacebookLogoutMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
