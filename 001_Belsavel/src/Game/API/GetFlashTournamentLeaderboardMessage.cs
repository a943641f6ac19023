using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class GetFlashTournamentLeaderboardMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public int bracketId;
	}
}
