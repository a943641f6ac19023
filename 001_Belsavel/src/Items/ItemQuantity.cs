/*
 * Holds an item id and a count, both set once at construction.
 */
namespace Belsavel.Items
{
	/// <summary>
	/// A number of one item.
	/// </summary>
	public class ItemQuantity
	{
		public int ItemId { get; private set; }
		public int Quantity { get; private set; }

		public ItemQuantity(int itemId, int quantity)
		{
			ItemId = itemId;
			Quantity = quantity;
		}

		/// <summary>
		/// Copies both values from the message; a null message throws when its fields are read.
		/// </summary>
		public ItemQuantity(ItemQuantityMessage message) : this(message.itemId, message.quantity)
		{
		}
	}
}
