/*
 * Carries a device token string. Its public RequestMessage field also serves the explicit
 * IAPIRequest property, so both refer to the same request.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class SetDeviceTokenMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public string deviceToken;
	}
}
