using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Crafting
{
	/// <summary>
	/// The craft definitions, by craft id.
	/// </summary>
	public class CraftList : GameContextModel<CraftDictionaryMessage, CraftList>
	{
		/// <summary>
		/// Null for an unknown id.
		/// </summary>
		public ICraftMessage this[int craftId]
		{
			get
			{
				return LoadById(craftId);
			}
		}

		public ICraftMessage LoadById(int craftId)
		{
			if (Data == null)
			{
				return null;
			}
			return Data.data.GetValueOrDefault(craftId);
		}

		/// <summary>
		/// Every craft whose product is the item.
		/// </summary>
		public List<ICraftMessage> GetCraftsWithResult(int itemId)
		{
			List<ICraftMessage> crafts = new List<ICraftMessage>();
			if (Data == null)
			{
				return crafts;
			}

			foreach (CraftMessage craft in Data.data.Values)
			{
				if (craft != null && craft.product != null && craft.product.itemId == itemId)
				{
					crafts.Add(craft);
				}
			}
			return crafts;
		}
	}
}
