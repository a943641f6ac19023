using Belsavel.Game.Pathfinding;

namespace Pathfinding.BingoTiles
{
	/// <summary>
	/// Names the daub image of a path tile from the room's assets: the room's one background
	/// image when the room asks for it, otherwise the connected-image prefix followed by the
	/// neighbour mask (Left|Right gives prefix + "12").
	/// </summary>
	public class RoomAssetBasedDaubTileImageProvider : IAdjacencyBasedDaubTileImageProvider
	{
		private readonly IPathfindingRoom _room;

		public RoomAssetBasedDaubTileImageProvider(IPathfindingRoom room)
		{
			_room = room;
		}

		public string GetDaubTileImageWithAdjacencyMask(DirectionFlag adjacentDaubTileMask)
		{
			if (_room.UseUniqueBackgroundForConnectedTiles)
			{
				return _room.AssetData.UniqueBackgroundImage;
			}
			return _room.AssetData.ConnectedImagePrefix + ((int)adjacentDaubTileMask).ToString();
		}
	}
}
