/*
 * Names a ProtobufList whose entries are GlobalEventLeaderboardTeamMessage.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventLeaderboardTeamListMessage : ProtobufList<GlobalEventLeaderboardTeamMessage>
	{
	}
}
