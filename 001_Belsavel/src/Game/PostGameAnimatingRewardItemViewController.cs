/*
 * Drives one flying reward image by showing a reusable view named PostBingoAnimatingRewardView and
 * feeding it the image name and the start and target transforms. Present calls ShowView, which
 * configures the view with this controller as its data source and subscribes to its events before
 * showing it. When the view finishes showing, the show callback runs. When the view is dismissed,
 * the animated-amount callback receives the stored reward amount, then the dismiss callback runs,
 * and the controller unsubscribes and drops its view reference.
 */
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class PostGameAnimatingRewardItemViewController : IPostGameRewardAnimatingItemDataSource, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private string _rewardItemImage;
        private ReusableView _view;
        private Transform _startTransform;
        private Transform _targetTransform;

        private int _rewardAmount;

        private System.Action _viewShowCallback;
        private System.Action _viewDismissCallback;
        private System.Action<int> _setAnimatedAmountCallback;

        public PostGameAnimatingRewardItemViewController(Transform startTransform, Transform targetTransform, string rewardItemImage, int rewardAmount = 0, System.Action viewShowCallback = null, System.Action viewDismissCallback = null, System.Action<int> setAnimatedAmountCallback = null)
        {
            _startTransform = startTransform;
            _targetTransform = targetTransform;

            _rewardItemImage = rewardItemImage;
            _rewardAmount = rewardAmount;

            // Null callbacks are replaced with empty lambdas so the event handlers below can
            // invoke them without null checks.
            _viewShowCallback = (viewShowCallback == null) ? () => {} : viewShowCallback;
            _viewDismissCallback = (viewDismissCallback == null) ? () => {} : viewDismissCallback;
            _setAnimatedAmountCallback = (setAnimatedAmountCallback == null) ? (int amount) => {} : setAnimatedAmountCallback;
        }

        // IPostGameRewardAnimatingItemDataSource Begin
        public string ForegroundImageName { 
            get
            {
                return _rewardItemImage;
            }
        }
        public Transform StartTransform
        {
            get
            {
                return _startTransform;
            }
        }
        public Transform TargetTransform
        {
            get
            {
                return _targetTransform;
            }
        }
        // IPostGameRewardAnimatingItemDataSource End

        public static void Present(PostGameAnimatingRewardItemViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {
            // The view reference is only set inside this callback, so Dismiss does nothing until
            // the view manager has supplied a view.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>("PostBingoAnimatingRewardView", (view) => {
                _view = view;

                // Configure
                PostGameAnimatingRewardItemView viewScript = view.GetComponent<PostGameAnimatingRewardItemView>();
                viewScript.Configure(this);

                // Show view
                _view.SubscribeToViewEvents(this);
                _view.Show();
            });
        }

        public void Dismiss()
        {
            // The view is a Unity component, so this check is false for a null reference and also
            // for a destroyed view.
            if (_view)
            {
                _view.Hide();
            }
        }

        public void OnViewShowEnd(GameObject view)
        {
            _viewShowCallback();
        }

        public void OnViewDismiss(GameObject view)
        {
            // The amount callback runs first, then the dismiss callback, and only after both does
            // the controller unsubscribe.
            _setAnimatedAmountCallback(_rewardAmount);
            _viewDismissCallback();

            // Clearing the reference after unsubscribing means a later Dismiss call finds no view
            // and does nothing.
            _view.UnsubscribeToViewEvents(this);
            _view = null;
        }
    }
}
