/*
 * A target tile: its id, the card tile it sits on and its capacity.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingCardTargetTileMessage : ProtobufMessage
	{
		public int targetTileId;
		public PathfindingCardTileMessage pathfindingCardTileMessage;
		public int capacity;
	}
}
