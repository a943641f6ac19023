using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
	public static class IListExtensions
	{
		public static bool ContainsIndex<T>(this IList<T> list, int index)
		{
			return list != null && index >= 0 && index < list.Count;
		}

		public static bool IsNullOrEmpty<T>(this IList<T> list)
		{
			return list == null || list.Count == 0;
		}

		public static bool IsEmpty<T>(this IList<T> list)
		{
			return list.Count == 0;
		}

		public static T GetLast<T>(this IList<T> list)
		{
			return list[list.Count - 1];
		}

		/// <summary>
		/// The item at the index, or the default value when the list is null or the index is outside it.
		/// </summary>
		public static T GetValueOrDefault<T>(this IList<T> list, int index, T defaultValue = default(T))
		{
			return list.ContainsIndex(index) ? list[index] : defaultValue;
		}

		/// <summary>
		/// The index of the first item that matches, or -1 when none does.
		/// </summary>
		public static int IndexWhere<T>(this IList<T> list, Predicate<T> match)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (match(list[i]))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Sorts the list in place; items that compare equal keep their order.
		/// </summary>
		public static void InsertionSort<T>(this IList<T> list, Comparison<T> comparison)
		{
			for (int i = 1; i < list.Count; i++)
			{
				T item = list[i];
				int j = i - 1;
				while (j >= 0 && comparison(list[j], item) > 0)
				{
					list[j + 1] = list[j];
					j--;
				}
				list[j + 1] = item;
			}
		}

		/// <summary>
		/// Puts the entry in the list in place of the one with its id (or adds it), orders the list
		/// by score, highest first, and ranks it from 1; equal scores share a rank (100, 90, 90, 80
		/// rank 1, 2, 2, 4).
		/// </summary>
		public static void UpdateRankedEntry<T>(this IList<T> list, T entry) where T : IRankedData
		{
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (list[i].Id == entry.Id)
				{
					list.RemoveAt(i);
				}
			}
			list.Add(entry);
			list.InsertionSort((a, b) => b.Score.CompareTo(a.Score));
			for (int i = 0; i < list.Count; i++)
			{
				list[i].Rank = i > 0 && list[i].Score == list[i - 1].Score ? list[i - 1].Rank : i + 1;
			}
		}
	}
}
