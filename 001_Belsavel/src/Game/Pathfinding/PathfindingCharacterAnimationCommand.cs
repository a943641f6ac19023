/*
 * Describes a queued animation that plays on a fixed cell with no movement. The handler sees
 * IsAnimationCommand, sets the trigger and waits for that animator state to exit instead of
 * running a tween, then calls CommandCompleteCallback. The controller uses it for the victory pose
 * and sets that callback to raise its arrived event.
 */
using System;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCharacterAnimationCommand : IPathfindingCharacterCommand
    {
        public Action<IPathfindingCharacterCommand> CommandCompleteCallback { get; set; }
        public PathfindingCharacterAnimation Animation { get; private set; }

        public PathfindingCharacterAnimationCommand(PathfindingCharacterAnimation animation, IntVector2 position)
        {
            Animation = animation;
            Origin = position;
            // A no-op default lets the handler invoke the callback without a null check.
            CommandCompleteCallback = (c) => { };
        }
                
        public bool IsAnimationCommand { get { return true; } }
        public IntVector2 Origin { get; private set; }        

        public IntVector2 DirectionVector
        {
            get
            {
                return IntVector2.Zero;
            }
        }

        public DirectionFlag Direction
        {
            get
            {
                return DirectionFlag.None;
            }
        }

        public int NumTiles 
        { 
            get 
            { 
                return 0; 
            } 
        }

        /// <summary>
        /// Target equals Origin, so the controller's current position does not change when this
        /// command is dispatched.
        /// </summary>
        public IntVector2 Target { get { return Origin; } }

        public bool CanAppend(IntVector2 position)
        {
            // we just play the animation, no movement associated, we don't have any direction to append
            return false;
        }

        public void Append(IntVector2 position)
        {
            // Do nothing as we don't movement for animtions
        }
    }
}
