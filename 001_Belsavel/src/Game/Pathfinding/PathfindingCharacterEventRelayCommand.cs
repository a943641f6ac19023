/*
 * Marks a point in the queue where a callback must fire, with no movement and no animation. The
 * handler finds a zero DirectionVector, completes it at once inside ExecuteCommand and calls the
 * callback it was built with; the controller uses this to raise its path-started and path-ended
 * events.
 */
using System;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCharacterEventRelayCommand : IPathfindingCharacterCommand
    {
        public PathfindingCharacterEventRelayCommand(IntVector2 origin, Action<IPathfindingCharacterCommand> commandCallback)
        {
            CommandCompleteCallback = commandCallback;
            Origin = origin;
        }
            
        public IntVector2 Origin { get; private set; }
        public IntVector2 Target { get { return Origin; } }
        public IntVector2 DirectionVector { get { return IntVector2.Zero;  } }

        public Action<IPathfindingCharacterCommand> CommandCompleteCallback { get; set; }

        public DirectionFlag Direction { get { return DirectionFlag.None; } }
        public PathfindingCharacterAnimation Animation { get { return PathfindingCharacterAnimation.Idle; } }
        public bool IsAnimationCommand { get { return false; } }
        public int NumTiles { get { return 0; } }

        /// <summary>
        /// Always false, so the controller starts a new move command at this command's Target
        /// instead of extending it.
        /// </summary>
        public bool CanAppend(IntVector2 position)
        {
            return false;
        }
                 
        public void Append(IntVector2 position)
        {
            // Do nothing as we don't movement for animtions
        }

    }
}
