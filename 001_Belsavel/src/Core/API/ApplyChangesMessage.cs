using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class ApplyChangesMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
