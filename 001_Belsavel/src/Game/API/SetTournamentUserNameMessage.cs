using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class SetTournamentUserNameMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public string userName;

		public SetTournamentUserNameMessage()
		{
		}

		public SetTournamentUserNameMessage(string userName)
		{
			this.userName = userName;
		}
	}
}
