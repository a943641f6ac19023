namespace Belsavel.Items
{
	/// <summary>
	/// A quantity of one item.
	/// </summary>
	public class ItemQuantity
	{
		public ItemQuantity(int itemId, int quantity)
		{
			ItemId = itemId;
			Quantity = quantity;
		}

		public int ItemId { get; private set; }
		public int Quantity { get; private set; }
	}
}
