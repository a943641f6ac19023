/*
 * Drives one character through queued paths. A move handler is set, movement starts from a
 * position and can pause and resume, and paths are queued by start and end index. All three events
 * pass the controller and the command involved, through the PathfindingCharacterCommandEvent
 * alias.
 */
using System;

using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
	using PathfindingCharacterCommandEvent = Action<IPathfindingCharacterController, IPathfindingCharacterCommand>;

	public interface IPathfindingCharacterController : IDisposable
	{
		event PathfindingCharacterCommandEvent CharacterArrivedToTarget;
		event PathfindingCharacterCommandEvent CharacterPathStarted;
		event PathfindingCharacterCommandEvent CharacterPathEnded;

		bool IsInitialized { get; }
		bool IsProcessingPath { get; }
		int CardIndex { get; }
		int TileIndex { get; }

		void SetMoveHandler (IPathfindingCharacterMoveHandler moveHandler);
		void StartMovement (IntVector2 startPosition);
		void PauseMovement ();
		void ResumeMovement ();
		void QueuePath (PathfindingCharacterPath path, int startIndex, int endIndex);
		void QueueArrivedToTargetAnimation ();
	}
}
