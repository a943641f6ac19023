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
	}
}
