/*
 * Declares a protobuf list type whose items are StoreProductMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop
{
	public class StoreProductListMessage : ProtobufList<StoreProductMessage>
	{
	}
}
