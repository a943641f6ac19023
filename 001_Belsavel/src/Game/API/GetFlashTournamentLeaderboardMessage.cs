/*
 * API request for a flash tournament leaderboard by bracketId; RequestMessage backs IAPIRequest.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class GetFlashTournamentLeaderboardMessage : ProtobufMessage, IAPIRequest
	{
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public int bracketId;
	}
}
