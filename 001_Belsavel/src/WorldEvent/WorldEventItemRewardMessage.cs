/*
 * Protobuf message subclass that declares no fields or methods of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.WorldEvent
{
	public class WorldEventItemRewardMessage : ProtobufMessage
	{
	}
}
