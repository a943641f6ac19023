using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Ends and emptiness of lists and arrays; the ends are default(T) when there are none.
	/// </summary>
	public static class CollectionExtensions
	{
		public static T GetFirst<T>(this List<T> list)
		{
			return list.Count > 0 ? list[0] : default(T);
		}

		public static T GetLast<T>(this List<T> list)
		{
			return list.Count > 0 ? list[list.Count - 1] : default(T);
		}

		public static bool IsEmpty<T>(this List<T> list)
		{
			return list.Count == 0;
		}

		public static T GetFirst<T>(this T[] array)
		{
			return array.Length > 0 ? array[0] : default(T);
		}
	}
}
