using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillGetPotentialBracketMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		/// <summary>
		/// Named as the server's API names it, which KingOfTheHillEventManager matches its answers by.
		/// </summary>
		public KingOfTheHillGetPotentialBracketMessage()
		{
			RequestMessage = new RequestMessage { method = "kingOfTheHillGetPotentialBracket" };
		}

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
	}
}
