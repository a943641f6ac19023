/*
 * Maps a cell's item category to a position-finder type through the shared constants map,
 * resolving the mapped name under the shared namespace first and the game namespace second.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;

namespace Belsavel.CellBoard
{
	public class BoardPositionFinderMap
	{
		private const string kSharedFinderPrefix = "Belsavel.CellBoard.PositionFinders.";
		private const string kAppFinderPrefix = "Belsavel.Game.CellBoard.PositionFinders.";

		public static System.Type GetFinderTypeForCell(Cell cell)
		{
			if (cell.item == null)
			{
				return null;
			}

			int category = cell.item.Category;
			Dictionary<int, string> finderMap = GameContextModel<ISharedConstants, SharedConstants>.Instance.BoardPositionFinderMap;
			// An unmapped category, say 7, falls back to entry 0; the result is null if entry 0 is
			// missing too.
			if (!finderMap.ContainsKey(category))
			{
				category = 0;
			}

			if (!finderMap.ContainsKey(category))
			{
				return null;
			}

			string finderTypeName = finderMap[category];
			System.Type finderType = System.Type.GetType(kSharedFinderPrefix + finderTypeName);
			if (finderType == null)
			{
				finderType = System.Type.GetType(kAppFinderPrefix + finderTypeName);
			}

			return finderType;
		}
	}
}
