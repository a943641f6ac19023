using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillMatchmakeUserMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		/// <summary>
		/// Named as the server's API names it, which KingOfTheHillEventManager matches its answers by.
		/// </summary>
		public KingOfTheHillMatchmakeUserMessage()
		{
			RequestMessage = new RequestMessage { method = "kingOfTheHillMatchmakeUser" };
		}

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
