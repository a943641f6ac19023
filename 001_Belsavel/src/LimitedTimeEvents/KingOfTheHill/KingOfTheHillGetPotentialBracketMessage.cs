using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillGetPotentialBracketMessage : ProtobufMessage
	{
	}
}
