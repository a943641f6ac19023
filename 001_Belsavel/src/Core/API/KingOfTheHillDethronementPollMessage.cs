using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	public class KingOfTheHillDethronementPollMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		/// <summary>
		/// Named as the server's API names it, which KingOfTheHillEventManager matches its answers by.
		/// </summary>
		public KingOfTheHillDethronementPollMessage()
		{
			RequestMessage = new RequestMessage { method = "kingOfTheHillDethronementPollProtobuf" };
		}

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
