using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class DebugForceSDVUpdateMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
