/*
 * Links a character id to the card tile it sits on.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingCardCharacterTileMessage : ProtobufMessage
	{
		public int characterTileId;
		public PathfindingCardTileMessage pathfindingCardTileMessage;
	}
}
