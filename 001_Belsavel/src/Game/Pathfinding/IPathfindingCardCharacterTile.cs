/*
 * Movable character tile that queues a path toward a target tile between start and end indexes. It
 * records the positions it has taken as IntVector2 values and exposes its controller. Its arrival
 * event passes itself and the target through PathfindingCharacterArrivedToTargetEvent.
 */
using System;
using System.Collections.Generic;

using Belsavel.Game.Bingo;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCardCharacterTile : IDisposable
	{
		event PathfindingCharacterArrivedToTargetEvent CharacterArrivedToTarget;
		int CharacterTileId { get; }
		IPathfindingCardTile PathfindingCardTile { get; }
		int CurrentTileIndex { get; }
		IEnumerable<IntVector2> PathTaken { get; }
		IPathfindingCharacterController CharacterController { get; }
		void QueuePath (IBingoTileData targetTile, PathfindingCharacterPath path, int startIndex, int endIndex);
		bool HasReachedTile (int targetTileId);
	}
}
