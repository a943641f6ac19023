/*
 * Two delegates. One passes a character tile and its target tile, and the other passes a path with
 * start and end indexes.
 */
namespace Belsavel.Game.Pathfinding
{
	public delegate void PathfindingCharacterArrivedToTargetEvent (IPathfindingCardCharacterTile characterTile, IPathfindingCardTargetTile targetTile);

	public delegate void PathfindingCharacterPathTakenEvent (PathfindingCharacterPath path, int startIndex, int endIndex);
}
