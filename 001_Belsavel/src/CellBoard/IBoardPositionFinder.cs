using Belsavel.Core;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// Picks where a new item goes on the board; null when it finds no place.
	/// </summary>
	public interface IBoardPositionFinder
	{
		TransformData? GetRecommendedPointForNewItem(Cell cell, BoardManager boardManager);
	}
}
