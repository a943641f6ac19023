/*
 * Holds one straight move from Origin along DirectionVector and derives from it the walk
 * direction, the walking animation and the tile count. The controller creates it at a cell and
 * grows it with Append while points stay on one line in one direction, and the handler tweens the
 * character by DirectionVector. As a struct used through the interface it sits boxed in the
 * controller's queue, and Append called through that reference changes the boxed copy.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public struct PathfindingCharacterMoveCommand : IPathfindingCharacterCommand
    {
        public Action<IPathfindingCharacterCommand> CommandCompleteCallback { get; set; }

        public PathfindingCharacterMoveCommand(IntVector2 origin)
        {
            Origin = origin;
            DirectionVector = IntVector2.Zero;
            // Starts with zero direction so the first appended point, even Origin itself, is
            // accepted.
            CommandCompleteCallback = c => {};
        }

        public PathfindingCharacterAnimation Animation
        {
            get
            {
                switch(Direction)
                {
                    case DirectionFlag.Down:
                        return PathfindingCharacterAnimation.WalkDown;
                    case DirectionFlag.Up:
                        return PathfindingCharacterAnimation.WalkUp;
                    case DirectionFlag.Left:
                        return PathfindingCharacterAnimation.WalkLeft;
                    case DirectionFlag.Right:
                        return PathfindingCharacterAnimation.WalkRight;
                    case DirectionFlag.None:
                        return PathfindingCharacterAnimation.None;
                }
                return PathfindingCharacterAnimation.None;
            }
        }

        public bool IsAnimationCommand { get { return false; } }
        public IntVector2 Origin { get; private set; }        
        public IntVector2 DirectionVector { get; private set; }
        public int NumTiles 
        { 
            get 
            {
                // Counts tiles along the moving axis, e.g. DirectionVector (0,-3) is Up and gives
                // 3.
                switch (Direction)
                {
                    case DirectionFlag.Up:
                    case DirectionFlag.Down:
                        return Math.Abs(DirectionVector.y);
                    case DirectionFlag.Left:
                    case DirectionFlag.Right:
                        return Math.Abs(DirectionVector.x);
                    case DirectionFlag.None:
                        return 0;
                }
                return 0;
            } 
        }

        public DirectionFlag Direction 
        { 
            get 
            { 
                // Positive y maps to Down and positive x to Right, so grid y grows downward; the
                // handler subtracts y when moving the transform to match.
                DirectionFlag dir = DirectionFlag.None;
                if (DirectionVector.y > 0)
                {
                    dir |= DirectionFlag.Down;
                }
                else if (DirectionVector.y < 0)
                {
                    dir |= DirectionFlag.Up;
                }

                if (DirectionVector.x > 0)
                {
                    dir |= DirectionFlag.Right;
                }
                else if (DirectionVector.x < 0)
                {
                    dir |= DirectionFlag.Left;
                }

                return dir;
            } 
        }

        public IntVector2 Target { get { return Origin + DirectionVector; } }

        /// <summary>
        /// Example with Origin (2,2) and DirectionVector (1,0): (4,2) is accepted whatever its
        /// distance along the line, (1,2) reverses and is rejected, and (2,3) turns, since 1*0 is
        /// not greater than zero, and is rejected.
        /// </summary>
        public bool CanAppend(IntVector2 position)
        {
            // The difference is taken from Origin, not Target, so appending replaces the whole
            // vector instead of adding a step.
            IntVector2 diff = position - Origin;

            // No diagonals, and we only allow one step at a time
            if (Math.Abs(diff.x) > 0 && Math.Abs(diff.y) > 0)
                return false;

            // if we have no directions, we parse a simple one tile step, allow all directions
            if (DirectionVector.x == 0 && DirectionVector.y == 0)
                return true;
            
            // No inversion allowed, only up to two points on a line is allowed
            return (diff.x == 0 || diff.x * DirectionVector.x > 0) && (diff.y == 0 ||diff.y * DirectionVector.y > 0);
        }

        public void Append(IntVector2 position)
        {
            if (!CanAppend(position))
                return;            

            // Replaces the vector with the offset from Origin, so only the last accepted point
            // counts.
            this.DirectionVector = position - Origin;
        }
    }
}
