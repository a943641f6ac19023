/*
 * A preset tile, given as a tile index and a special tile id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingCardPresetTileMessage : ProtobufMessage
	{
		public int tileIndex;
		public int specialTileId;
	}
}
