/*
 * Executes character commands from a settable start position. PauseMovement returns an IntVector2,
 * and ResumeMovement takes an IntVector2 offset.
 */
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCharacterMoveHandler
	{
		bool IsProcessingCommand { get; }
		bool CanExecuteCommand { get; }
		IntVector2 StartPosition { get; set; }
		void ExecuteCommand (IPathfindingCharacterCommand command);
		IntVector2 PauseMovement ();
		void ResumeMovement (IntVector2 offset);
	}
}
