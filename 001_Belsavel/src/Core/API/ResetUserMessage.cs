/*
 * Has a public RequestMessage field and does not implement IAPIRequest.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class ResetUserMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
