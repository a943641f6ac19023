/*
 * One pathfinding room: its id, two behaviour flags, its cards, its asset data and a tutorial id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingRoomMessage : ProtobufMessage
	{
		public int pathfindingRoomId;
		public bool canCharacterContinueMove;
		public bool useUniqueBackgroundForConnectedTiles;
		public PathfindingCardMessage[] pathfindingCards;
		public PathfindingRoomAssetDataMessage roomAssetData;
		public int tutorialId;
	}
}
