/*
 * Carries an item id and its quantity as a protobuf message.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	public class ItemQuantityMessage : ProtobufMessage
	{
		public int itemId;
		public int quantity;
	}
}
