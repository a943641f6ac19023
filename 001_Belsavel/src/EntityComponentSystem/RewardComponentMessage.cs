/*
 * Protobuf message type for a reward component; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.EntityComponentSystem
{
	public class RewardComponentMessage : ProtobufMessage
	{
	}
}
