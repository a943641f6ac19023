/*
 * Returns a daub tile image name for an adjacency mask built from DirectionFlag bits.
 */
namespace Belsavel.Game.Pathfinding
{
	public interface IAdjacencyBasedDaubTileImageProvider
	{
		string GetDaubTileImageWithAdjacencyMask (DirectionFlag adjacentDaubTileMask);
	}
}
