/*
 * A presentation action that does nothing. Process is empty and its delegate is a no-op.
 * ShouldPushAction always accepts it, and Equals matches only the same instance.
 */
using System;

namespace Belsavel.UI
{
    /// <summary>
    /// An action that presents nothing; other actions' bookkeeping ignores it.
    /// </summary>
    public class EmptyPresentationAction : IPresentationAction
    {
        private readonly Action _action = () => { };

        public int Priority
        {
            // Priority comes from ViewTypePriority.GetPriority with null, and CompareTo orders by
            // that value.
            get { return ViewTypePriority.GetPriority(null); }
        }

        public float BackgroundDelay
        {
            get { return 0f; }
        }

        public Action PresentationAction
        {
            get { return _action; }
        }

        public void Process()
        {
        }

        public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            return true;
        }

        public int CompareTo(IPresentationAction other)
        {
            // other must not be null, since its Priority is read.
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            return ReferenceEquals(this, other);
        }
    }
}
