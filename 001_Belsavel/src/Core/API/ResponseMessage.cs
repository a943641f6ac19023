using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class ResponseMessage : ProtobufMessage
	{
		public ErrorMessage ErrorMessage;
		public CallResultMessage callResult;
		public byte[] gameContext;
	}
}
