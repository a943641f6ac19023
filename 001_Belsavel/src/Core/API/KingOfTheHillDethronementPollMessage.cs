using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class KingOfTheHillDethronementPollMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
