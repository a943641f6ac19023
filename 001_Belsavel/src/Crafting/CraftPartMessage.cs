/*
 * Protobuf message type for a craft part; declares no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Crafting
{
	public class CraftPartMessage : ProtobufMessage
	{
	}
}
