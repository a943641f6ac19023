using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventGetLeaderboardMessage : ProtobufMessage
	{
	}
}
