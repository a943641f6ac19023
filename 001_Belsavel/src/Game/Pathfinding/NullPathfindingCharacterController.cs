using System;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class NullPathfindingCharacterController : IDisposable, IPathfindingCharacterController
    {
        private static NullPathfindingCharacterController _instance;
        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterArrivedToTarget = delegate(IPathfindingCharacterController a, IPathfindingCharacterCommand b)
        {
        };
        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterPathStarted = delegate(IPathfindingCharacterController a, IPathfindingCharacterCommand b)
        {
        };
        public event Action<IPathfindingCharacterController, IPathfindingCharacterCommand> CharacterPathEnded = delegate(IPathfindingCharacterController a, IPathfindingCharacterCommand b)
        {
        };

        public static NullPathfindingCharacterController Instance
        {
            get
            {
                // Created on first access and reused afterwards; the implicit public constructor
                // still lets other code build separate instances with new.
                if (_instance == null)
                {
                    _instance = new NullPathfindingCharacterController();
                }

                return _instance;
            }
        }

        public bool IsInitialized
        {
            get
            {
                S8Debug.LogMethod();
                // Always false, so this controller never looks ready or busy to whoever checks it.
                return false;
            }
        }

        public bool IsProcessingPath
        {
            get
            {
                S8Debug.LogMethod();
                return false;
            }
        }

        public int CardIndex
        {
            get
            {
                S8Debug.LogMethod();
                // Zero for both indices regardless of any StartMovement or QueuePath call, since
                // no position is stored.
                return 0;
            }
        }

        public int TileIndex
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

        public void StartMovement(IntVector2 startPosition)
        {
            S8Debug.LogMethod();
        }

        public void SetMoveHandler(IPathfindingCharacterMoveHandler moveHandler)
        {
            S8Debug.LogMethod();
        }

        public void QueuePath(PathfindingCharacterPath path, int startIndex, int endIndex)
        {
            // The path and index range are ignored, and none of the three events follows.
            S8Debug.LogMethod();
        }

        public void Dispose()
        {
            // Nothing is held to release, so Instance stays usable after Dispose.
            S8Debug.LogMethod();
        }

        public void QueueArrivedToTargetAnimation()
        {
            S8Debug.LogMethod();
        }

        public void PauseMovement()
        {
            S8Debug.LogMethod();
        }

        public void ResumeMovement()
        {
            S8Debug.LogMethod();
        }
    }

}
