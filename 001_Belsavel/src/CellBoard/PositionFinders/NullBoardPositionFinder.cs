using Belsavel.Core;

namespace Belsavel.CellBoard.PositionFinders
{
	// Use when we just want to compute the recommended TransformData for a given item
	// and we might not have a displayed board to query
	public class NullBoardPositionFinder : IBoardPositionFinder
	{
		/// <summary>
		/// Always null, so callers must handle having no recommended point.
		/// </summary>
		public TransformData? GetRecommendedPointForNewItem(Cell cell, BoardManager boardManager)
		{
			return null;
		}
	}
}
