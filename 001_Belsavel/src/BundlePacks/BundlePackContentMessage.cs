/*
 * Pairs an item id with a quantity. Both start at zero.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePackContentMessage : ProtobufMessage
	{
		public int itemId;
		public int quantity;
	}
}
