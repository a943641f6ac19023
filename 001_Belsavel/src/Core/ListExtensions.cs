using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// List helpers called by name (not as extensions, which IListExtensions gives).
	/// </summary>
	public static class ListExtensions
	{
		public static bool ContainsIndex<T>(IList<T> list, int index)
		{
			return list.ContainsIndex(index);
		}
	}
}
