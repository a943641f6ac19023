using System.Collections.Generic;

namespace Belsavel.Items
{
	/// <summary>
	/// A list of items of one kind that ItemFactory looks items up in.
	/// </summary>
	public interface IItemList<T>
	{
		List<T> Items { get; }
		T LoadById(int itemId);
		bool IsValid(int itemId);
	}
}
