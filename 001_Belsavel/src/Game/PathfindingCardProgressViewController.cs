/*
 * Controls the progress panel for one bingo card. Configure binds a card controller, subscribes to
 * its events and takes its BingoButtonDataSource; it must run before Present, because the load
 * callback reads _cardController. Present reuses or creates the panel view through the anchor
 * ViewManager, then refreshes, attaches listeners, subscribes to view events and shows it. When
 * showing begins, the view calls PresentProgressionItems, and the item collection builds
 * MaxProgress item controllers via MakeViewController. Daubs, auto-daub start, game start and this
 * card's character arrival each reconfigure the view. OnViewDismiss tears down the items,
 * listeners and view subscription.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class PathfindingCardProgressViewController
      : IPathfindingCardProgressViewDataSource,
        IPathfindingCardProgressViewDelegate,
        IViewControllerCollectionDelegate<PathfindingCardProgressItemViewController>,
        IViewEventSubscriber,
        IViewDismissSubscriber
    {
        private PathfindingCardProgressView _view;

        private ViewLoadRequest _viewLoadRequest;
        private ReusableView _reusableView;
        private GameObject _progressionItemsContainer;
        private IBingoCardController _cardController;
        private IBingoButtonDataSource _dataSource;
        private ViewManager _anchorViewManager;

        private ViewControllerCollection<PathfindingCardProgressItemViewController> _progressItemControllerCollection;

        public PathfindingCardProgressViewController(ViewManager anchorViewManager)
        {
            _anchorViewManager = anchorViewManager;
            _progressItemControllerCollection = new ViewControllerCollection<PathfindingCardProgressItemViewController>(this);
        }

        #region Public Properties
        public float ProgressBarRatio
        {
            get
            {
                // The zero check avoids dividing by zero when no progress is defined.
                if (_dataSource.MaxProgress == 0)
                {
                    return 0;
                }
                // For example, CurrentProgress 3 of MaxProgress 4 gives 0.75, and 5 of 4 clamps to
                // 1.
                return Mathf.Clamp((float)_dataSource.CurrentProgress / _dataSource.MaxProgress, 0f, 1f);
            }
        }

        public bool IsAutoOn
        {
            get { return _cardController.IsAutoDaubOn; }
        }

        #endregion

        #region Internal handlers
        private void HandleGameStarted()
        {
            RefreshView();
        }

        private void RefreshView()
        {
            if (_view == null)
            {
                return;
            }
            _view.Configure(new PathfindingCardProgressViewConfig()
            {
                dataSource = this,
                viewDelegate = this
            });
            // The container exists only after the view's show-begin callback, so item controllers
            // are refreshed only once there is a parent to place them in.
            if (_progressionItemsContainer != null)
            {
                _progressItemControllerCollection.Refresh();
            }
        }
        #endregion

        #region show/dismiss
        public static void Present(PathfindingCardProgressViewController controller)
        {
            controller.ShowView();
        }

        private void ShowView()
        {
            // The request is kept so that DismissProgress can cancel a load that is still pending.
            _viewLoadRequest = _anchorViewManager.ReuseOrCreate<ReusableView>("PathfindingCardProgressView", (reusableView) =>
            {
                _view = reusableView.GetComponent<PathfindingCardProgressView>();
                _reusableView = reusableView;
                
                RefreshView();
                AttachListeners();
                // Subscribing to view events is what later delivers OnViewShowBegin and
                // OnViewDismiss to this controller.
                reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });

            
        }

        /// <summary>
        /// This only cancels or hides the view; the cleanup of items and listeners happens in
        /// OnViewDismiss when the view reports dismissal.
        /// </summary>
        public void DismissProgress()
        {
            if (_viewLoadRequest != null)
            {
                _viewLoadRequest.Cancel();
                _viewLoadRequest = null;
            }
            if (_reusableView == null)
            {
                return;
            }
                _reusableView.Hide();
        }

        #endregion

        private void AttachListeners()
        {
            // Removing first means repeated calls, from Configure and again from ShowView, leave
            // exactly one subscription per handler. Removing a handler that is not attached has no
            // effect in C# events.
            RemoveListeners();
            _cardController.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
            _cardController.AutoDaubStarted += HandleAutoDaubStarted;
            _cardController.GameStarted += HandleGameStarted;
            PathfindingGameManager.CharacterArriveAtTarget += HandleCharacterArriveAtTarget;
        }

        private void RemoveListeners()
        {
            _cardController.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
            _cardController.AutoDaubStarted -= HandleAutoDaubStarted;
            _cardController.GameStarted -= HandleGameStarted;
            PathfindingGameManager.CharacterArriveAtTarget -= HandleCharacterArriveAtTarget; 
        }

        #region Handlers
        private void HandleTileCorrectlyDaubed(IBingoCardController cardController, IBingoTileData tileData)
        {
            RefreshView();
        }

        private void HandleAutoDaubStarted()
        {
            RefreshView();
        }

        private void HandleCharacterArriveAtTarget(IPathfindingCharacterController character)
        {
            // Character arrivals arrive for every card, so only arrivals matching this card's
            // index refresh the view.
            if (character.CardIndex != _cardController.CardIndex)
            {
                return;
            }
            RefreshView();
        }
        #endregion

        #region IPathfindingCardProgressViewDataSource

        public void Configure(IBingoCardController cardController)
        {
            // Unsubscribes from the previous card controller before it is replaced;
            // AttachListeners would only remove handlers from the new one.
            if (_cardController != null)
            {
                RemoveListeners();
            }
            _cardController = cardController;
            AttachListeners();
            _dataSource = cardController.BingoButtonDataSource;

            RefreshView();
        }

		public void OnViewDismiss(GameObject view)
		{
			// Clearing the items and nulling the container means a later RefreshView will not
			// rebuild items until the view shows again.
			_progressItemControllerCollection.Clear();
			_progressionItemsContainer = null;
			RemoveListeners();
            // Also withdraws ShowView from the presentation manager, so a dismissed panel is not
            // presented again from there.
            Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            _reusableView.UnsubscribeToViewEvents(this);
            _reusableView = null;
		}
		#endregion

		#region IViewControllerCollectionDelegate

		public PathfindingCardProgressItemViewController MakeViewController(int index)
		{
			PathfindingCardProgressItemViewController vc = new PathfindingCardProgressItemViewController();
            // New item controllers get the same setup as reused ones by going through
            // ConfigureViewController.
            ConfigureViewController(vc, index);
            return vc;
		}

		public void ConfigureViewController(PathfindingCardProgressItemViewController viewController, int index)
		{
            var cardTile = LoadCardTargetTileByIndex(index);
            // The item prefab name is the target tile's prefab name with "_progress" appended.
            viewController.PrefabName = cardTile.PathfindingCardTile.PrefabName + "_progress";
			viewController.ParentObject = _progressionItemsContainer;
			// Items with an index below CurrentProgress are complete; with CurrentProgress 2,
			// items 0 and 1 are complete and item 2 is not.
			viewController.IsProgressComplete = (index < _dataSource.CurrentProgress);
		}

		public int PoolCount
		{
			get
			{
				// One item per progress step, so MaxProgress sets how many item controllers the
				// collection holds.
				return _dataSource.MaxProgress;
			}
		}

        private IPathfindingCardTargetTile LoadCardTargetTileByIndex(int index)
        {
            // Walks the card's target tiles in enumeration order until the running counter reaches
            // index. For example, index 2 returns the third tile.
            var targetTiles = PathfindingRegistry.GetTargetTiles(_cardController.CardIndex);
            int i = 0;
            foreach (var tile in targetTiles)
            {
                if (i == index)
                    return tile;
                i++;
            }
            // When the index is past the last tile, a null-object tile is returned instead of
            // null, so the caller can still read PathfindingCardTile.PrefabName.
            return NullPathfindingCardTargetTile.Instance;
        }

        #endregion

        #region IPathfindingCardProgressViewDelegate
		public void PresentProgressionItems(GameObject progressionItemsContainer)
		{
			// The container is stored first because ConfigureViewController assigns it as each
			// item's parent during the refresh.
			_progressionItemsContainer = progressionItemsContainer;
            _progressItemControllerCollection.Refresh();
		}
		#endregion
    }
}
