/*
 * A protobuf map from an int key to the AppRewardMessage granted for it.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.Tournament
{
	public class TournamentRewardScheduleMessage : ProtobufMapMessage<int, AppRewardMessage>
	{
	}
}
