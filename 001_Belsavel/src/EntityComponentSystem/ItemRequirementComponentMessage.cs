/*
 * Protobuf message type for an item requirement component; no fields.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.EntityComponentSystem
{
	public class ItemRequirementComponentMessage : ProtobufMessage
	{
	}
}
