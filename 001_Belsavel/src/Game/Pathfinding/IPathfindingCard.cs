/*
 * Pathfinding card: its index, win condition counts for characters and targets, and dictionaries
 * of special, target and character tiles keyed by int.
 */
using System.Collections.Generic;

using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCard
	{
		int CardIndex { get; }
		int WinConditionCharacterCount { get; }
		int WinConditionTargetCount { get; }

		Dictionary<int, ISpecialBingoTile> SpecialTiles { get; }
		Dictionary<int, IPathfindingCardTargetTile> TargetTiles { get; }
		Dictionary<int, IPathfindingCardCharacterTile> CharacterTiles { get; }
	}
}
