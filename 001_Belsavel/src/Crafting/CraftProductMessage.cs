/*
 * Protobuf message for a craft product, holding only an itemId.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Crafting
{
	public class CraftProductMessage : ProtobufMessage
	{
		public int itemId;
	}
}
