/*
 * Names a ProtobufList whose entries are KingOfTheHillLeaderboardUserMessage.
 */
namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLeaderboardUserListMessage : ProtobufList<KingOfTheHillLeaderboardUserMessage>
	{
	}
}
