/*
 * One card tile: its index, a hidden flag and a prefab name.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingCardTileMessage : ProtobufMessage
	{
		public int tileIndex;
		public bool isHidden;
		public string prefabName;
	}
}
