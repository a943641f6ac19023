/*
 * A move handler that moves nothing. It never reports a current command, work in progress or
 * readiness. ExecuteCommand hands the command straight back through its completion callback, so
 * the issuer sees it finish at once. Only StartPosition holds state, on the shared lazily created
 * Instance.
 */
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class OffscreenCharacterMoveHandler : IPathfindingCharacterMoveHandler
    {
        private static OffscreenCharacterMoveHandler _instance;
        public OffscreenCharacterMoveHandler() {}
        public static OffscreenCharacterMoveHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OffscreenCharacterMoveHandler();
                }

                return _instance;
            }
        }

        public IPathfindingCharacterCommand CurrentCommand
        {
            get { return null; }
        }

        public bool IsProcessingCommand
        {
            get { return false; }
        }

        public bool CanExecuteCommand
        {
            get { return false; }
        }

        public IntVector2 StartPosition
        {
            get;
            set;
        }

        public void ExecuteCommand(IPathfindingCharacterCommand command)
        {
            // Completion is reported synchronously, before ExecuteCommand returns; a null command
            // throws here.
            command.CommandCompleteCallback(command);
        }

        public IntVector2 PauseMovement()
        {
            // Zero offset because nothing moved, so passing it back to ResumeMovement changes
            // nothing.
            return IntVector2.Zero;
        }

        public void ResumeMovement(IntVector2 offset) {}

    }
}
