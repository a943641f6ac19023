/*
 * Target tile with a current and a total capacity. HandleCharacterArrived takes a character tile,
 * and the event passes one to handlers.
 */
using System;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCardTargetTile : IDisposable
	{
		event Action<IPathfindingCardCharacterTile> CharacterArrivedToTarget;

		int TargetTileId { get; }
		int CurrentCapacity { get; }
		int Capacity { get; }
		IPathfindingCardTile PathfindingCardTile { get; }

		void HandleCharacterArrived (IPathfindingCardCharacterTile characterTile);
	}
}
