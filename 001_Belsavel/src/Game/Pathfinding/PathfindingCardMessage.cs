/*
 * One pathfinding card: its index, two win-condition counts, and its character, target and preset
 * tiles.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingCardMessage : ProtobufMessage
	{
		public int cardIndex;
		public int winConditionCharacterCount;
		public int winConditionTargetCount;
		public PathfindingCardCharacterTileMessage[] characterTiles;
		public PathfindingCardTargetTileMessage[] targetTiles;
		public PathfindingCardPresetTileMessage[] presetTiles;
	}
}
