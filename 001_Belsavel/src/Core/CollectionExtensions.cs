using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Ends and emptiness of lists and arrays; the ends are default(T) when there are none.
	/// </summary>
	public static class CollectionExtensions
	{
		public static T GetFirst<T>(this IList<T> list)
		{
			return list.Count > 0 ? list[0] : default(T);
		}

		public static T GetLast<T>(this List<T> list)
		{
			return list.Count > 0 ? list[list.Count - 1] : default(T);
		}

		public static T GetFirst<T>(this T[] array)
		{
			return array.Length > 0 ? array[0] : default(T);
		}

		public static void AddRangeIfNotNull<T>(this List<T> list, IEnumerable<T> items)
		{
			if (items != null)
				list.AddRange(items);
		}

		/// <summary>
		/// Removes the element at index and returns it.
		/// </summary>
		public static T PopAt<T>(this List<T> list, int index)
		{
			T item = list[index];
			list.RemoveAt(index);
			return item;
		}

		/// <summary>
		/// Puts the elements in a random order, in place.
		/// </summary>
		public static void Shuffle<T>(this IList<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				T item = list[i];
				list[i] = list[j];
				list[j] = item;
			}
		}

		/// <summary>
		/// A random element; default(T) when there are none.
		/// </summary>
		public static T Random<T>(this IList<T> list)
		{
			return list.Count > 0 ? list[UnityEngine.Random.Range(0, list.Count)] : default(T);
		}

		/// <summary>
		/// The element a seed (such as a hash) picks, the same one each time for the same seed and
		/// count; default(T) when there are none.
		/// </summary>
		public static T Random<T>(this IList<T> list, int seed)
		{
			return list.Count > 0 ? list[(int)((uint)seed % (uint)list.Count)] : default(T);
		}
	}
}
