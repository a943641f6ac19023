using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The items the player keeps in board storage, counted by item id.
	/// </summary>
	public class BoardStorageManager : Singleton<BoardStorageManager>
	{
		private readonly Dictionary<int, int> _storage = new Dictionary<int, int>();

		public int GetNumberInStorage(int itemId)
		{
			int count;
			_storage.TryGetValue(itemId, out count);
			return count;
		}

		public bool HasItem(ItemQuantityMessage item)
		{
			return GetNumberInStorage(item.itemId) >= item.quantity;
		}

		/// <summary>
		/// Takes the items out of storage; never below none.
		/// </summary>
		public void UnstoreItem(ItemQuantityMessage item)
		{
			int left = GetNumberInStorage(item.itemId) - item.quantity;
			_storage[item.itemId] = left > 0 ? left : 0;
		}

		public void StoreBoardItem(ItemQuantity item)
		{
			StoreBoardItem(item.ItemId, item.Quantity, false, false);
		}

		/// <summary>
		/// Adds to storage; bought tells items paid for from those earned.
		/// </summary>
		public void StoreBoardItem(int itemId, int quantity, bool showFeedback, bool bought)
		{
			_storage[itemId] = GetNumberInStorage(itemId) + quantity;
		}
	}
}
