/*
 * Exposes the fields of an ItemMessage as read-only IItem properties.
 */
namespace Belsavel.Items
{
	/// <summary>
	/// An item read from its message.
	/// </summary>
	public class Item : IItem
	{
		readonly ItemMessage _message;

		public Item(ItemMessage message)
		{
			// A null message is replaced by an empty one, so each property returns a default, 0 or
			// null, instead of throwing.
			_message = message ?? new ItemMessage();
		}

		public int ItemId { get { return _message.itemId; } }
		public string ItemKey { get { return _message.itemKey; } }
		public string Name { get { return _message.name; } }
		public int Quantity { get { return _message.quantity; } }
		public string Icon { get { return _message.icon; } }
		public string LabelReplacement { get { return _message.labelReplacement; } }
		public int BonusAmount { get { return _message.bonusAmount; } }
	}
}
