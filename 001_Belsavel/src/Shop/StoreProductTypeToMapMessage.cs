/*
 * Declares a protobuf map type from int keys to StoreProductMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop
{
	public class StoreProductTypeToMapMessage : ProtobufMapMessage<int, StoreProductMessage>
	{
	}
}
