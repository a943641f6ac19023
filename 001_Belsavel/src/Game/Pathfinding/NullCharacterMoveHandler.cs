/*
 * A do-nothing move handler: each member only logs the call through S8Debug.LogMethod and answers
 * with false or IntVector2.Zero, so it never runs, pauses or moves anything.
 */
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public class NullCharacterMoveHandler : IPathfindingCharacterMoveHandler
    {
        private static NullCharacterMoveHandler _instance;
        public NullCharacterMoveHandler ()
        {
        }

        /// <summary>
        /// Created lazily on the first read and reused after that; the public constructor still
        /// allows separate instances.
        /// </summary>
        public static NullCharacterMoveHandler Instance {
            get {
                if (_instance == null) {
                    _instance = new NullCharacterMoveHandler ();
                }
                return _instance;
            }
        }


        public bool IsProcessingCommand {
            get {S8Debug.LogMethod (); return false;}
        }

        public bool CanExecuteCommand {
            get {S8Debug.LogMethod (); return false;}
        }

        public IntVector2 StartPosition {
            get {S8Debug.LogMethod (); return IntVector2.Zero;}
            // The assigned value is dropped, so StartPosition always reads back as Zero.
            set {S8Debug.LogMethod ();}
        }

        public void ExecuteCommand (IPathfindingCharacterCommand command)
        {
            S8Debug.LogMethod ();
        }

        /// <summary>
        /// Always reports a Zero offset, and ResumeMovement ignores any offset it receives.
        /// </summary>
        public IntVector2 PauseMovement ()
        {
            S8Debug.LogMethod ();
            return IntVector2.Zero;
        }

        public void ResumeMovement (IntVector2 offset)
        {
            S8Debug.LogMethod ();
        }
    }
}
