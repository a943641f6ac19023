/*
 * Wraps one animation name that the move handler uses both as an animator parameter name and as an
 * animator state name. Move commands pick a walking value from their direction, the controller
 * queues the victory value, and the handler sets triggers, clears walk parameters and listens for
 * state exit by this name. Values compare by their name string, so separately built values with
 * the same name are equal.
 */
namespace Belsavel.Game.Pathfinding
{
    public struct PathfindingCharacterAnimation
    {
        /// <summary>
        /// None is built with the same name as Idle, so None == Idle is true and both lead to the
        /// idle state.
        /// </summary>
        public static PathfindingCharacterAnimation None { get { return new PathfindingCharacterAnimation("Idle"); } }
        public static PathfindingCharacterAnimation Idle { get { return new PathfindingCharacterAnimation("Idle"); } }
        public static PathfindingCharacterAnimation WalkLeft { get { return new PathfindingCharacterAnimation("WalkingLeft"); } }
        public static PathfindingCharacterAnimation WalkRight { get { return new PathfindingCharacterAnimation("WalkingRight"); } }
        public static PathfindingCharacterAnimation WalkDown { get { return new PathfindingCharacterAnimation("WalkingDown"); } }
        public static PathfindingCharacterAnimation WalkUp { get { return new PathfindingCharacterAnimation("WalkingUp"); } }
        public static PathfindingCharacterAnimation VictoryPose { get { return new PathfindingCharacterAnimation("ReachedTarget"); } }

        private string _animationName;

        public PathfindingCharacterAnimation(string animationName)
        {
            _animationName = animationName;
        }

        public string GetParameterName()
        {
            return _animationName;
        }

        /// <summary>
        /// Returns the same string as GetParameterName, so the trigger and the state it leads to
        /// must share one name in the animator.
        /// </summary>
        public string GetStateName()
        {
            return _animationName;
        }

        public override bool Equals(object obj)
        {
            return ((PathfindingCharacterAnimation)obj)._animationName == _animationName;
        }
     
        public override int GetHashCode()
        {
            return _animationName.GetHashCode();
        }

        /// <summary>
        /// Compares names by string value, in line with Equals and GetHashCode; each static
        /// property builds a new value, so only the name decides equality.
        /// </summary>
        public static bool operator ==(PathfindingCharacterAnimation a, PathfindingCharacterAnimation b)
        {
            return a._animationName == b._animationName;
        }

        public static bool operator !=(PathfindingCharacterAnimation a, PathfindingCharacterAnimation b)
        {
            return a._animationName != b._animationName;
        }
    }
}
