using System;
using System.Collections.Generic;

namespace Belsavel.Items
{
	/// <summary>
	/// Finds items by id in the list registered for their kind. An id the list does not know, or a
	/// kind with no list, gives the null object registered for that kind.
	/// </summary>
	public static class ItemFactory
	{
		static readonly Dictionary<Type, object> _itemLists = new Dictionary<Type, object>();
		static readonly Dictionary<Type, object> _nullObjects = new Dictionary<Type, object>();

		public static void RegisterItemList<T>(IItemList<T> itemList)
		{
			_itemLists[typeof(T)] = itemList;
		}

		public static void RegisterNullObject<T>(T nullObject)
		{
			_nullObjects[typeof(T)] = nullObject;
		}

		public static bool IsValid<T>(int itemId)
		{
			IItemList<T> list = GetList<T>();
			return list != null && list.IsValid(itemId);
		}

		public static T LoadById<T>(int itemId)
		{
			IItemList<T> list = GetList<T>();
			if (list != null && list.IsValid(itemId))
			{
				return list.LoadById(itemId);
			}
			object nullObject;
			return _nullObjects.TryGetValue(typeof(T), out nullObject) ? (T)nullObject : default(T);
		}

		/// <summary>
		/// Every item of the kind, in the list's order; empty when the kind has no list.
		/// </summary>
		public static List<T> LoadAll<T>()
		{
			IItemList<T> list = GetList<T>();
			return list == null ? new List<T>() : new List<T>(list.Items);
		}

		static IItemList<T> GetList<T>()
		{
			object list;
			return _itemLists.TryGetValue(typeof(T), out list) ? (IItemList<T>)list : null;
		}
	}
}
