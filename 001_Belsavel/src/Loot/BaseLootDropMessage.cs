/*
 * Declares the loot drop message type, which adds no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Loot
{
	public class BaseLootDropMessage : ProtobufMessage
	{
	}
}
