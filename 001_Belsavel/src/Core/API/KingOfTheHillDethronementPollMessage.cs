using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class KingOfTheHillDethronementPollMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
