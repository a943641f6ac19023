using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Shows and hides the view on its game object and tells the view's subscribers. A show or
    /// hide runs through the IViewShowHideDelegate components of the view (its animations) and
    /// ends when all of them report completion; with none it ends at once.
    /// </summary>
    public class ViewShowHideHelper : MonoBehaviour
    {
        public enum ViewState
        {
            Hidden,
            Showing,
            Shown,
            Hiding,
        }

        private readonly ViewEventSubscriptionManager _subscribers = new ViewEventSubscriptionManager();
        private int _pendingDelegates;

        public ViewState State { get; private set; }

        public void Subscribe(IViewEventSubscriber subscriber)
        {
            _subscribers.Subscribe(subscriber);
        }

        public void Unsubscribe(IViewEventSubscriber subscriber)
        {
            _subscribers.Unsubscribe(subscriber);
        }

        public void DoShowView()
        {
            if (State == ViewState.Hidden)
                JoinAndroidBackButton(true);
            gameObject.SetActive(true);
            State = ViewState.Showing;
            _subscribers.BroadcastEvent<IViewShowBeginSubscriber>(gameObject);
            RunDelegates(true);
        }

        public void DoHideView()
        {
            if (State == ViewState.Hidden || State == ViewState.Hiding)
                return;
            State = ViewState.Hiding;
            _subscribers.BroadcastEvent<IViewHideBeginSubscriber>(gameObject);
            RunDelegates(false);
        }

        /// <summary>
        /// Called once the view has hidden: it is deactivated and its dismiss subscribers told.
        /// </summary>
        public void ViewDismiss()
        {
            if (State != ViewState.Hidden)
                JoinAndroidBackButton(false);
            State = ViewState.Hidden;
            _subscribers.BroadcastEvent<IViewDismissSubscriber>(gameObject);
            if (this != null)
                gameObject.SetActive(false);
        }

        /// <summary>
        /// While the view is up, its Android back button behaviours (IAndroidBackButtonCallback) take
        /// the button, the last view shown first.
        /// </summary>
        private void JoinAndroidBackButton(bool join)
        {
            foreach (IAndroidBackButtonCallback callback in GetComponents<IAndroidBackButtonCallback>())
            {
                callback.Parent = this;
                if (join)
                    AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += callback.Invoke;
                else
                    AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= callback.Invoke;
            }
        }

        private void RunDelegates(bool show)
        {
            IViewShowHideDelegate[] delegates = GetComponents<IViewShowHideDelegate>();
            _pendingDelegates = delegates.Length;
            if (delegates.Length == 0)
            {
                Complete(show);
                return;
            }
            foreach (IViewShowHideDelegate d in delegates)
            {
                if (show)
                {
                    d.OnViewDelegateShowComplete = () => DelegateDone(true);
                    d.BeginViewDelegateShow();
                }
                else
                {
                    d.OnViewDelegateHideComplete = () => DelegateDone(false);
                    d.BeginViewDelegateHide();
                }
            }
        }

        private void DelegateDone(bool show)
        {
            if (--_pendingDelegates == 0)
                Complete(show);
        }

        private void Complete(bool show)
        {
            if (show && State == ViewState.Showing)
            {
                State = ViewState.Shown;
                _subscribers.BroadcastEvent<IViewShowEndSubscriber>(gameObject);
            }
            else if (!show && State == ViewState.Hiding)
            {
                _subscribers.BroadcastEvent<IViewHideEndSubscriber>(gameObject);
            }
        }
    }
}
