/*
 * Keeps per-item counts in a dictionary that a nested game-context model fills.
 * InitGameContextModel registers that model, and each data update clears the counts and refills
 * them from the message. Lookups return zero for unknown ids. Store and Unstore reject negative
 * amounts and return false without changing anything.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game
{
	/// <summary>
	/// How many of each item the player holds, from the "AppUserItemList" game-context data;
	/// storing adds to a count and unstoring takes from it, never below zero. A data update
	/// replaces the counts.
	/// </summary>
	public class AppUserItemManager : Singleton<AppUserItemManager>, IGameContextModel, IUserItemManager
	{
		private readonly Dictionary<int, int> _counts = new Dictionary<int, int>();
		private GameContextModel<AppUserItemListMessage> _userItems;

		public void InitGameContextModel(IGameContextController gcController)
		{
			// Only this nested model calls SetCounts, so until init runs and data arrives the
			// counts stay empty and every lookup returns zero.
			_userItems = new UserItemList(this);
			_userItems.InitGameContextModel(gcController, "AppUserItemList", CacheDataType.User, true);
		}

		public int GetItemCount(int itemId)
		{
			int count;
			return _counts.TryGetValue(itemId, out count) ? count : 0;
		}

		public bool CanUnstore(int itemId, int unstoredAmount)
		{
			// A negative amount fails, so Unstore can never add; e.g. holding 3, unstoring 3
			// passes and unstoring 4 fails.
			return unstoredAmount >= 0 && GetItemCount(itemId) >= unstoredAmount;
		}

		public bool Unstore(int itemId, int unstoredAmount)
		{
			if (!CanUnstore(itemId, unstoredAmount))
			{
				return false;
			}
			_counts[itemId] = GetItemCount(itemId) - unstoredAmount;
			return true;
		}

		public bool Store(int itemId, int storedAmount)
		{
			if (storedAmount < 0)
			{
				return false;
			}
			_counts[itemId] = GetItemCount(itemId) + storedAmount;
			return true;
		}

		private void SetCounts(AppUserItemListMessage data)
		{
			// Clearing first drops ids that are missing from the new message back to zero; if an
			// id appears twice, its last count wins.
			_counts.Clear();
			if (data == null || data.values == null)
			{
				return;
			}
			for (int i = 0; i < data.values.Length; i++)
			{
				_counts[data.values[i].metaItemId] = data.values[i].count;
			}
		}

		private class UserItemList : GameContextModel<AppUserItemListMessage>
		{
			private readonly AppUserItemManager _manager;

			public UserItemList(AppUserItemManager manager)
			{
				_manager = manager;
			}

			protected override void HandleDataUpdated(AppUserItemListMessage data)
			{
				_manager.SetCounts(data);
			}
		}
	}
}
