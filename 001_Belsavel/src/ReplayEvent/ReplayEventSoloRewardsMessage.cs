/*
 * Names a ProtobufMapMessage from int keys to ReplayEventRewardsMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventSoloRewardsMessage : ProtobufMapMessage<int, ReplayEventRewardsMessage>
	{
	}
}
