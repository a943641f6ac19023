using System;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A plain action queued for presentation; it runs at most once. Two of them are equal when
    /// they wrap the same action, so the action alone is enough to remove it again.
    /// </summary>
    public class PresentViewAction : IPresentationAction
    {
        private readonly DelayedAction _delayedAction;

        public PresentViewAction(Action action)
        {
            _delayedAction = new DelayedAction(action, 0);
        }

        public int Priority
        {
            get { return ViewTypePriority.GetPriority(PresentationAction.Target); }
        }

        public float BackgroundDelay
        {
            get { return _delayedAction.Delay; }
        }

        public Action PresentationAction
        {
            get { return _delayedAction.Action; }
        }

        public void Process()
        {
            _delayedAction.Process();
        }

        public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            return true;
        }

        public int CompareTo(IPresentationAction other)
        {
            return Priority.CompareTo(other.Priority);
        }

        public bool Equals(IPresentationAction other)
        {
            return other != null && Equals(PresentationAction, other.PresentationAction);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPresentationAction);
        }

        public override int GetHashCode()
        {
            return PresentationAction != null ? PresentationAction.GetHashCode() : 0;
        }

        public override string ToString()
        {
            return _delayedAction.ToString();
        }
    }
}
