using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class SetDeviceTokenMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public string deviceToken;
	}
}
