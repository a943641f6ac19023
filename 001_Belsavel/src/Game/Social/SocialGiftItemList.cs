/*
 * Holds the social gift items, rebuilt from an AppItemListMessage on each data update. The items
 * are kept both as an ordered list, exposed through IItemList, and as a map keyed by item id for
 * lookup.
 */
using Belsavel.Core;
using Belsavel.Game.Items;
using System.Collections.Generic;
using Belsavel.Items;

namespace Belsavel.Game.Social
{
    public class SocialGiftItemList : GameContextModel<AppItemListMessage>, IItemList<ISocialGiftAppItem>
    {
        private List<ISocialGiftAppItem> _appItems = new List<ISocialGiftAppItem>();
        private Dictionary<int, ISocialGiftAppItem> _map = new Dictionary<int, ISocialGiftAppItem>();

        /// <summary>
        /// Reachable only through the interface. It returns the live list, so holders see later
        /// rebuilds.
        /// </summary>
        List<ISocialGiftAppItem> IItemList<ISocialGiftAppItem>.Items { get { return _appItems; } }

        public ISocialGiftAppItem LoadById(int itemId)
        {
            return LoadAppItemById(itemId);
        }

        public bool IsValid(int itemId)
        {
            return _map.ContainsKey(itemId);
        }

        private ISocialGiftAppItem LoadAppItemById(int itemId)
        {
            // An unknown id gets NullAppItem.Instance rather than null; use IsValid to tell the
            // two apart.
            if (!_map.ContainsKey(itemId))
            {
                return NullAppItem.Instance;
            }
            return _map[itemId];
        }

        protected override void HandleDataUpdated(AppItemListMessage data)
        {
            // Both collections are cleared first, so null data leaves them empty rather than
            // stale.
            _map.Clear();
            _appItems.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                var item = new SocialGiftAppItem(data.values[i]);
                // If an item id repeats, the map keeps the last item while the list keeps both.
                _map[item.Item.ItemId] = item;
                _appItems.Add(item);
            }
        }
    }
}
