using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentRewardListMessage : ProtobufMessage
	{
	}
}
