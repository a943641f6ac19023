using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Game.Items
{
	/// <summary>
	/// The game's items from the "Items" game-context data, found by item id both as plain items
	/// and as app items (with price and reward). Items keep message order in the lists; for a
	/// duplicate id the last one wins the lookup.
	/// </summary>
	public class AppItemList : GameContextModel<AppItemListMessage>, IItemList<IItem>, IItemList<IAppItem>
	{
		private readonly List<IAppItem> _appItems = new List<IAppItem>();
		private readonly List<IItem> _items = new List<IItem>();
		private readonly Dictionary<int, IAppItem> _map = new Dictionary<int, IAppItem>();

		List<IItem> IItemList<IItem>.Items { get { return _items; } }
		List<IAppItem> IItemList<IAppItem>.Items { get { return _appItems; } }

		IItem IItemList<IItem>.LoadById(int itemId)
		{
			return LoadAppItemById(itemId).Item;
		}

		IAppItem IItemList<IAppItem>.LoadById(int itemId)
		{
			return LoadAppItemById(itemId);
		}

		public bool IsValid(int itemId)
		{
			return _map.ContainsKey(itemId);
		}

		/// <summary>
		/// An unknown id gives NullAppItem.Instance, never null.
		/// </summary>
		private IAppItem LoadAppItemById(int itemId)
		{
			IAppItem item;
			return _map.TryGetValue(itemId, out item) ? item : NullAppItem.Instance;
		}

		protected override void HandleDataUpdated(AppItemListMessage data)
		{
			_map.Clear();
			_appItems.Clear();
			_items.Clear();
			if (data == null || data.values == null)
			{
				return;
			}
			for (int i = 0; i < data.values.Length; i++)
			{
				var item = new AppItem(data.values[i]);
				_map[item.Item.ItemId] = item;
				_appItems.Add(item);
				_items.Add(item.Item);
			}
		}
	}
}
