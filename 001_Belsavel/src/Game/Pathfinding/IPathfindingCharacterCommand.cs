/*
 * One character command: an animation with an IsAnimationCommand flag, plus origin, target,
 * direction and tile count. CanAppend and Append take further positions, and
 * CommandCompleteCallback is a settable handler that gets the command.
 */
using System;

using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCharacterCommand
	{
		Action<IPathfindingCharacterCommand> CommandCompleteCallback { get; set; }
		PathfindingCharacterAnimation Animation { get; }
		bool IsAnimationCommand { get; }
		IntVector2 Target { get; }
		IntVector2 Origin { get; }
		IntVector2 DirectionVector { get; }
		DirectionFlag Direction { get; }
		int NumTiles { get; }
		bool CanAppend (IntVector2 position);
		void Append (IntVector2 position);
	}
}
