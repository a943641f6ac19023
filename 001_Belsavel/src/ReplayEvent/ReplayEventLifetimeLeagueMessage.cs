/*
 * Names a ProtobufMapMessage whose keys and values are both ints.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventLifetimeLeagueMessage : ProtobufMapMessage<int, int>
	{
	}
}
