/*
 * Turns paths of grid points into a queue of commands and hands them one at a time to a move
 * handler, which animates the character and reports completion. StartMovement registers
 * ProcessQueue for per-frame updates, and each update pops the head command only when the handler
 * can take one. QueuePath brackets each path with event relay commands, so the path start and end
 * events fire when the handler reaches them. QueueArrivedToTargetAnimation slips a victory pose in
 * before the last queued command, and Dispose clears the queue and unregisters so StartMovement
 * can run again.
 */
using System;
using Belsavel.Core;
using System.Collections.Generic;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCharacterController : IDisposable, IPathfindingCharacterController
    {
        public int CardIndex { get; private set; }
        public int TileIndex { get; private set; }

        public PathfindingCharacterController(int cardIndex, int tileIndex) : this(cardIndex, tileIndex, NullCharacterMoveHandler.Instance)
        {}

        public PathfindingCharacterController(int cardIndex, int tileIndex, IPathfindingCharacterMoveHandler moveHandler)
        {
            _moveHandler = moveHandler;
            this.CardIndex = cardIndex;
            this.TileIndex = tileIndex;
        }

        public bool IsInitialized { get; private set; }

        public bool IsProcessingPath
        {
            get
            {
                // True while the handler runs a command, or while commands wait and the handler
                // could take one now; queued commands held back by a pause or a playing tween give
                // false if nothing is executing.
                return (_pathQueue.Count > 0 && _moveHandler.CanExecuteCommand) || _moveHandler.IsProcessingCommand;
            }
        }

        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterArrivedToTarget = (a, b) => { };
        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterPathStarted = (a, b) => { };
        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterPathEnded = (a, b) => { };
        LinkedList<IPathfindingCharacterCommand> _pathQueue = new LinkedList<IPathfindingCharacterCommand>();
        IntVector2 _currentPosition;
        IntVector2 _startPosition;
        IPathfindingCharacterMoveHandler _moveHandler = OffscreenCharacterMoveHandler.Instance;

        public void SetMoveHandler(IPathfindingCharacterMoveHandler moveHandler)
        {
            _moveHandler = moveHandler;
            // Passing the start cell keeps the new handler's offsets measured from the same origin
            // as the controller's positions.
            _moveHandler.StartPosition = _startPosition;
        }

        public void StartMovement(IntVector2 startPosition)
        {
            // A second call before Dispose is ignored, so the start cell and the update
            // registration are set only once.
            if (IsInitialized)
                return;
            IsInitialized = true;
            _currentPosition = startPosition;
            _startPosition = startPosition;
            UnityLifecycleHelper.RegisterForUpdate(ProcessQueue);
        }

        public void PauseMovement()
        {
            _moveHandler.PauseMovement();
        }

        public void ResumeMovement()
        {
            // The offset is the cell distance from the start cell to the target of the last
            // dispatched command, e.g. start (2,2) and last target (4,3) give (2,1).
            _moveHandler.ResumeMovement(_currentPosition - _startPosition);
        }

        public void Dispose()
        {
            _pathQueue.Clear();
            IsInitialized = false;
            _currentPosition = IntVector2.Zero;
            UnityLifecycleHelper.UnregisterForUpdate(ProcessQueue);
        }

        public bool CanProcessQueue()
        {
            if (!_moveHandler.CanExecuteCommand)
                return false;
            if (_pathQueue.Count == 0)
                return false;

            return true;
        }

        public void ProcessQueue()
        {
            if (!CanProcessQueue())
                return;
            
            IPathfindingCharacterCommand command = _pathQueue.First.Value;
            _pathQueue.RemoveFirst();

            _moveHandler.ExecuteCommand(command);
            // The position moves to the command's target as soon as it is dispatched, not when the
            // handler finishes it.
            _currentPosition = command.Target;
        }

        public void QueuePath(PathfindingCharacterPath path, int startIndex, int endIndex)
        {
            if (path.IsEmpty())
                return;

            IEnumerator<IntVector2> pathEnumerator = null;

            // When startIndex is greater than endIndex the range is walked backwards.
            if (startIndex <= endIndex)
            {
                pathEnumerator = path.GetEnumerator(startIndex, endIndex);
            }
            else
            {
                pathEnumerator = path.GetReverseEnumerator(startIndex, endIndex);
            }
           
            while (pathEnumerator.MoveNext())
            {
                // The start relay and an empty move command are added only when the queue is
                // empty; a path queued behind other commands gets no start relay and continues
                // from the last queued command.
                if (_pathQueue.Count == 0)
                {            
                    IPathfindingCharacterCommand command = new PathfindingCharacterEventRelayCommand(
                        pathEnumerator.Current, HandlePathStarted
                    );
                    _pathQueue.AddLast(command);

                    // a path means movement, so we start with a move command, at the starting position
                    IPathfindingCharacterCommand moveCommand = new PathfindingCharacterMoveCommand(pathEnumerator.Current);
                    _pathQueue.AddLast(moveCommand);
                }

                IPathfindingCharacterCommand lastCommand = _pathQueue.Last.Value;
                _pathQueue.RemoveLast();

                IntVector2 newTargetedPosition = pathEnumerator.Current;

                // Example: points (0,0),(0,1),(0,2),(1,2) give a start relay at (0,0), a move from
                // (0,0) grown to (0,2) while the points stay on one line, then a turn that
                // CanAppend rejects, so a new move (0,2) to (1,2), and finally an end relay at
                // (1,2).
                if (lastCommand.CanAppend(newTargetedPosition))
                {
                    lastCommand.Append(newTargetedPosition);
                    _pathQueue.AddLast(lastCommand);
                }
                else
                {
                    // The rejected command goes back unchanged and the next one starts at its
                    // Target, so consecutive moves join end to start.
                    _pathQueue.AddLast(lastCommand);

                    // we need to append a new command, make sure it starts where the last command *ended*
                    IPathfindingCharacterCommand nextCommand = new PathfindingCharacterMoveCommand(lastCommand.Target);
                    nextCommand.Append(newTargetedPosition);
                    _pathQueue.AddLast(nextCommand);
                }
            }

            // Each non-empty path ends with a relay at the last target, so every QueuePath call
            // raises its own path-ended event.
            if (_pathQueue.Count > 0)
            {
                IPathfindingCharacterCommand command = new PathfindingCharacterEventRelayCommand(
                    _pathQueue.Last.Value.Target, HandlePathEnded
                );
                _pathQueue.AddLast(command);
            }

            pathEnumerator.Dispose();
        }

        public void QueueArrivedToTargetAnimation()
        {
            // The pose plays where the queue will leave the character: the last queued target, or
            // the current cell if nothing is queued.
            IntVector2 position = (_pathQueue.Last != null? _pathQueue.Last.Value.Target : _currentPosition);

            IPathfindingCharacterCommand command = new PathfindingCharacterAnimationCommand(
                PathfindingCharacterAnimation.VictoryPose, position
            );

            command.CommandCompleteCallback = HandleArriveToTargetAnimationComplete;

            // Inserting before the last command puts the pose ahead of a path's end relay, so the
            // arrived event fires before the path-ended event.
            if (_pathQueue.Count > 0)
            {
                IPathfindingCharacterCommand cmd = _pathQueue.Last.Value;
                _pathQueue.RemoveLast();
                _pathQueue.AddLast(command);
                _pathQueue.AddLast(cmd);
            }
            else
            {
                _pathQueue.AddLast(command);
            }
        }

        void HandleArriveToTargetAnimationComplete(IPathfindingCharacterCommand command)
        {
            CharacterArrivedToTarget(this, command);
        }

        void HandlePathStarted(IPathfindingCharacterCommand command)
        {
            CharacterPathStarted(this, command);
        }

        void HandlePathEnded(IPathfindingCharacterCommand command)
        {
            CharacterPathEnded(this, command);
        }
    }
}
