using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class SetTournamentUserNameMessage : ProtobufMessage
	{
	}
}
