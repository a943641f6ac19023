/*
 * A presentation-queue entry for a limited-time completion dialog. It wraps the show call in a
 * DelayedAction with zero delay, and its priority comes from the type of object that owns that
 * call. It refuses to be pushed if an equal action is already in the immediate or background
 * queue. While queued, it listens for BingoGameBeginEvent and removes itself unless it has already
 * started. Equality covers any action for the same T and any action with the same presentation
 * call.
 */
using System;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.UI;

namespace Belsavel.Game.UI
{

    public class LimitedTimeEventsPresentCompleteViewAction<T> : IEventListener<BingoGameBeginEvent>, IPresentationAction, IPresentationEventSubscriber
    {
        private DelayedAction _delayedAction;
        private IViewPresentationManager _viewPresentationManager;

        public LimitedTimeEventsPresentCompleteViewAction(Action action)
        {
            _delayedAction = new DelayedAction(action, 0);
        }

        public int Priority
        {
            // For an instance method such as the controller's ShowView, Target is the controller,
            // so priority depends on the controller's type.
            get { return ViewTypePriority.GetPriority(PresentationAction.Target.GetType()); }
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
            // The push is refused when Find returns an entry from the immediate queue or the
            // background queue.
            if (viewPresentationManager.Find(this, ViewPresentation.Immediate) != null)
            {
                return false;
            }

            if (viewPresentationManager.Find(this, ViewPresentation.Background) != null)
            {
                return false;
            }

            return true;
        }

        public void OnWillPushAction(IViewPresentationManager viewPresentationManager)
        {
            // The manager is kept so that the event handler can remove this action; it is cleared
            // on removal, so a late event does nothing.
            _viewPresentationManager = viewPresentationManager;
            AttachToEvents();
        }

        public void OnDidRemoveAction(IViewPresentationManager viewPresentationManager)
        {
            _viewPresentationManager = null;
            DetachFromEvents();
        }

        public void OnEventReceived(BingoGameBeginEvent eventReceived)
        {
            if (_viewPresentationManager == null)
            {
                return;
            }

            // Once the delayed action has started, a game starting no longer cancels it.
            if (_delayedAction.WasStarted)
            {
                return;
            }

            _viewPresentationManager.Remove(this);
        }

        public void AttachToEvents()
        {
            EventManager.AttachListener(this);
        }

        public void DetachFromEvents()
        {
            EventManager.DetachListener(this);
        }

        // IComparable
        public int CompareTo(IPresentationAction other)
        {
            int myPriority = Priority;
            // Actions compare in ascending priority; for example, priority 2 against 5 returns a
            // negative value.
            return myPriority.CompareTo(other.Priority);
        }

        /// <summary>
        /// Equal to any action for the same ShowView, so the dialog's Remove(ShowView) finds it,
        /// and to any other action for a T dialog, so one T dialog waits in the queue at a time.
        /// </summary>
        public bool Equals(IPresentationAction other)
        {
            return other != null && (other is LimitedTimeEventsPresentCompleteViewAction<T> || Equals(PresentationAction, other.PresentationAction));
        }
    }
}
