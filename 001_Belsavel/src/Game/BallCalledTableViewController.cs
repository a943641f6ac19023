/*
 * Opens the called-balls dialog and keeps its grid in step with live ball calls. ShowView gets the
 * dialog from a named view manager, reusing or creating it. It registers this object as the table
 * view's delegate, subscribes to BallsCalled and shows the dialog. The view's show event then
 * calls PresentCollectionViewController, which builds the grid controller and loads every number
 * called so far. Later calls arrive through HandleBallsCalled. On dismiss, listeners and
 * references are dropped and the close callback resets to a no-op.
 */
namespace Belsavel.Game
{
    using System;

    using UnityEngine;

    using Belsavel;
    using Belsavel.Game.Bingo;
    using Belsavel.UI;
    using Belsavel.Core;
    
    public class BallCalledTableViewController : IBallCalledTableViewDelegate, IConfigurable<Action>, IHUDSubviewPresenter, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Starts as a no-op, so invoking it never meets a null delegate.
        /// </summary>
        private event Action _listenerOnClose = () => {};

        private IBallCallerViewDataSource _viewDataSource;
        private IBallCallerViewDelegate _viewDelegate;
        private BallCalledCollectionViewController _collectionViewController;
        private BallCalledTableView _ballCalledTableView;

        private ReusableView _view;

        public BallCalledTableViewController(IBallCallerViewDataSource viewDataSource, IBallCallerViewDelegate viewDelegate)
        {
            _viewDataSource = viewDataSource;
            _viewDelegate = viewDelegate;
        }

        public void Present()
        {
            ShowView();
        }

        private void ShowView()
        {
            ViewManagerRegistry.NamedViewManager("CalledOutListContainer").FindReuseOrCreate<ReusableView>("BingoBallCalledOutNumberDialog", (ReusableView view) => {
                _view = view;
                _ballCalledTableView = view.GetComponent<BallCalledTableView>();
                _ballCalledTableView.Configure(new BallCalledTableViewConfig { ballCalledTableViewDelegate = this });

                AttachListeners();
                view.SubscribeToViewEvents(this);
                view.Show();
            });
        }

        public void Dismiss()
        {
            if(null != _view)
            {
                _view.Hide();
            }
        }

        public void Configure(Action data)
        {
            // A null argument becomes a no-op, so OnCloseButtonPressed can invoke the callback
            // without a check.
            _listenerOnClose = data ?? new Action(() => {});
        }

        // IViewDismissSubscriber

        public void OnViewDismiss(GameObject view)
        {
            DetachListeners();
            if(null != _view)
            {
                _view.UnsubscribeToViewEvents(this);
            }
            if(null != _ballCalledTableView)
            {
                _ballCalledTableView = null;
            }
            if(null != _collectionViewController)
            {
                _collectionViewController = null;
            }
            // Reset so that a reused dialog cannot fire an earlier close callback. Configure must
            // be called again to set a new one.
            _listenerOnClose = () => {};
            _view = null;
        }

        // BallCalled

        private void HandleBallsCalled(Ball[] balls)
        {
            // Needs _collectionViewController, which is created when the view's show event fires.
            // Each ball number refreshes only its own cell.
            for(int i=0; i<balls.Length; i++)
            {
                _collectionViewController.Refresh(balls[i].Number);
            }
        }

        // IBallCalledTableViewDelegate
        public void PresentCollectionViewController(BallCalledCollectionView view)
        {
            _collectionViewController = new BallCalledCollectionViewController(view);
            BallCalledCollectionViewController.Present(_collectionViewController);
            // Loads the full called history after Present, so the grid also shows balls called
            // before the dialog opened.
            _collectionViewController.Refresh(_viewDelegate.GetAllCalledBallNumbers());
        }

        public void OnCloseButtonPressed()
        {
            _listenerOnClose();
            // Stops ball updates as soon as close is pressed. OnViewDismiss detaches again, and
            // removing a handler that is no longer attached does nothing for a C# event.
            DetachListeners();
        }

        // private

        private void AttachListeners()
        {
            _viewDataSource.BallsCalled += this.HandleBallsCalled;
        }

        private void DetachListeners()
        {
            _viewDataSource.BallsCalled -= this.HandleBallsCalled;
        }
    }
}
