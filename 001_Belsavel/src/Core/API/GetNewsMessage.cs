/*
 * Carries a RequestMessage field but does not implement IAPIRequest.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class GetNewsMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
