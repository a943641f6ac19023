using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class LoginMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
