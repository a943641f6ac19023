/*
 * Names a ProtobufList of user entries, used as a team's ticker.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventLeaderboardUserListMessage : ProtobufList<GlobalEventLeaderboardUserMessage>
	{
	}
}
